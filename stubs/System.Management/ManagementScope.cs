// Stand-in for System.Management's connection and query types (the Windows WMI service is not on
// these machines, and Mono's System.Management throws NotImplementedException): a scope names a
// host and a WMI namespace, and the searcher answers "SELECT * FROM <class>" from the repository
// file named by the WMI_REPOSITORY environment variable (see Repository.cs).
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ConnectionOptions
    {
        public string Username { get; set; }
        public string Password { get; set; }
    }

    public class ManagementScope
    {
        private readonly string path;

        public ManagementScope(string path, ConnectionOptions options)
        {
            // The repository file serves every host alike, so the credentials are not checked.
            this.path = path;
        }

        // "\\host\root\CIMV2" gives the host; a path without one means the local machine.
        internal string Server
        {
            get
            {
                string server = path.StartsWith(@"\\") ? path.Substring(2, path.IndexOf('\\', 2) - 2) : ".";
                return server == "." || string.Equals(server, "localhost", StringComparison.OrdinalIgnoreCase) ? Environment.MachineName : server;
            }
        }

        internal string NamespacePath
        {
            get { return path.StartsWith(@"\\") ? path.Substring(path.IndexOf('\\', 2) + 1) : path; }
        }
    }

    public class ObjectQuery
    {
        public ObjectQuery(string query)
        {
            QueryString = query;
        }

        public string QueryString { get; set; }
    }

    public class ManagementObjectSearcher
    {
        private static readonly Regex SelectAll = new Regex(@"^\s*SELECT\s+\*\s+FROM\s+(\w+)\s*$", RegexOptions.IgnoreCase);
        private readonly ManagementScope scope;
        private readonly ObjectQuery query;

        public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query)
        {
            this.scope = scope;
            this.query = query;
        }

        /// <summary>
        /// Every instance of the queried class in the scope's namespace, as a rewindable collection.
        /// </summary>
        public ManagementObjectCollection Get()
        {
            Match match = SelectAll.Match(query.QueryString);
            if (!match.Success)
                throw new InvalidOperationException("Invalid query: only SELECT * FROM <class> is served: " + query.QueryString);
            return new ManagementObjectCollection(Repository.Load().Instances(scope.Server, scope.NamespacePath, match.Groups[1].Value));
        }
    }
}
