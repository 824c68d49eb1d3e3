namespace BravaNor.Framework.CaseFile
{
    using System;

    /// <summary>
    /// 设置操作
    /// </summary>
    public class SetupAction
    {
        /// <summary>
        /// 设置动作类别
        /// </summary>
        public SetupActionType ActionType { get; set; }
        /// <summary>
        /// 具体动作类在程序中以object表示
        /// </summary>
        public object Action { get; set; }
    }
}
