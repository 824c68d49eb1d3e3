// Namespaces that some controllers name in a using directive; nothing in them is used.
namespace EasyWMI.Exceptions { }
namespace EasyWMI.Enums { }
namespace EasyWMI.Common.Attribtes { }
namespace EasyWMI.Common.Enums { }
namespace EasyWMI.Common.Exceptions { }
