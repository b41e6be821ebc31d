// Stand-in for System.DirectoryServices, so that ThreeHeadedDog runs its directory jobs under Mono
// (see README). It holds only the members that ThreeHeadedDog.exe calls, with their real signatures
// and bases, and does the LDAP work through Novell.Directory.Ldap.
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using Novell.Directory.Ldap;

namespace System.DirectoryServices
{
    // An object in the directory, named by an LDAP://host[:port][/DN] path
    public class DirectoryEntry : Component
    {
        // With no path the entry stands for this computer's domain
        private const string DomainServer = "localhost:389";

        private readonly string server;
        private readonly string dn;
        private PropertyCollection properties;

        public DirectoryEntry() : this(null)
        {
        }

        public DirectoryEntry(string path)
        {
            server = DomainServer;
            if (!string.IsNullOrEmpty(path))
            {
                // LDAP://host[:port][/DN]
                string rest = path.StartsWith("LDAP://", StringComparison.OrdinalIgnoreCase) ? path.Substring(7) : path;
                int slash = rest.IndexOf('/');
                server = slash < 0 ? rest : rest.Substring(0, slash);
                dn = slash < 0 ? null : rest.Substring(slash + 1);
            }
        }

        public string Username { get; set; }

        public string Password { get; set; }

        public PropertyCollection Properties
        {
            get
            {
                if (properties == null)
                {
                    RefreshCache(null);
                }
                return properties;
            }
        }

        // Binds as the real one does, so a wrong server or wrong credentials throw here
        public object NativeObject
        {
            get
            {
                Connect().Disconnect();
                return this;
            }
        }

        // Reads every attribute of the entry; the real one fetches the named ones now and the
        // rest when they are first used, which gives the same values
        public void RefreshCache(string[] propertyNames)
        {
            LdapConnection connection = Connect();
            try
            {
                properties = new PropertyCollection(connection.Read(GetDn(connection)));
            }
            finally
            {
                connection.Disconnect();
            }
        }

        // Connects to the server and binds with Username and Password, or anonymously
        internal LdapConnection Connect()
        {
            int colon = server.LastIndexOf(':');
            var connection = new LdapConnection();
            connection.Connect(colon < 0 ? server : server.Substring(0, colon), colon < 0 ? 389 : int.Parse(server.Substring(colon + 1)));
            if (!string.IsNullOrEmpty(Username))
            {
                connection.Bind(Username, Password);
            }
            return connection;
        }

        // The path's DN, or the naming context of the server's root DSE when the path has none
        internal string GetDn(LdapConnection connection)
        {
            return dn ?? connection.Read("", new[] { "namingContexts" }).getAttribute("namingContexts").StringValueArray[0];
        }

        // An entry found under this one, on the same server with the same credentials
        internal DirectoryEntry Find(string foundDn)
        {
            return new DirectoryEntry("LDAP://" + server + "/" + foundDn) { Username = Username, Password = Password };
        }
    }

    // Searches the subtree of an entry
    public class DirectorySearcher : Component
    {
        private readonly DirectoryEntry searchRoot;
        private readonly StringCollection propertiesToLoad = new StringCollection();

        public DirectorySearcher(DirectoryEntry searchRoot) : this(searchRoot, null)
        {
        }

        public DirectorySearcher(DirectoryEntry searchRoot, string filter)
        {
            this.searchRoot = searchRoot;
            Filter = filter;
        }

        public string Filter { get; set; }

        // Kept for the callers; FindAll always waits for the whole result
        public bool Asynchronous { get; set; }

        public int PageSize { get; set; }

        public StringCollection PropertiesToLoad
        {
            get { return propertiesToLoad; }
        }

        public SearchResultCollection FindAll()
        {
            // With no search root the search runs over this computer's domain
            DirectoryEntry root = searchRoot ?? new DirectoryEntry();
            var found = new List<SearchResult>();
            LdapConnection connection = root.Connect();
            try
            {
                string[] attributes = new string[propertiesToLoad.Count];
                propertiesToLoad.CopyTo(attributes, 0);
                LdapSearchResults results = connection.Search(root.GetDn(connection), LdapConnection.SCOPE_SUB,
                    string.IsNullOrEmpty(Filter) ? "(objectClass=*)" : Filter, attributes, false);
                while (results.hasMore())
                {
                    found.Add(new SearchResult(root.Find(results.next().DN)));
                }
            }
            finally
            {
                connection.Disconnect();
            }
            return new SearchResultCollection(found);
        }
    }

    public class SearchResultCollection : IEnumerable
    {
        private readonly List<SearchResult> results;

        internal SearchResultCollection(List<SearchResult> results)
        {
            this.results = results;
        }

        public IEnumerator GetEnumerator()
        {
            return results.GetEnumerator();
        }
    }

    public class SearchResult
    {
        private readonly DirectoryEntry entry;

        internal SearchResult(DirectoryEntry entry)
        {
            this.entry = entry;
        }

        public DirectoryEntry GetDirectoryEntry()
        {
            return entry;
        }
    }

    // The attributes of an entry, by case-insensitive name
    public class PropertyCollection
    {
        private readonly Dictionary<string, PropertyValueCollection> values = new Dictionary<string, PropertyValueCollection>(StringComparer.OrdinalIgnoreCase);

        internal PropertyCollection(LdapEntry entry)
        {
            foreach (LdapAttribute attribute in entry.getAttributeSet())
            {
                values[attribute.Name] = new PropertyValueCollection(attribute);
            }
        }

        public int Count
        {
            get { return values.Count; }
        }

        public bool Contains(string propertyName)
        {
            return values.ContainsKey(propertyName);
        }

        // A property the entry lacks gives an empty collection, as in the real one
        public PropertyValueCollection this[string propertyName]
        {
            get
            {
                PropertyValueCollection value;
                return values.TryGetValue(propertyName, out value) ? value : new PropertyValueCollection(null);
            }
        }
    }

    public class PropertyValueCollection : CollectionBase
    {
        internal PropertyValueCollection(LdapAttribute attribute)
        {
            if (attribute == null)
            {
                return;
            }
            if (string.Equals(attribute.Name, "objectSid", StringComparison.OrdinalIgnoreCase))
            {
                // Binary values come back as byte[]
                foreach (sbyte[] value in attribute.ByteValueArray)
                {
                    byte[] bytes = new byte[value.Length];
                    Buffer.BlockCopy(value, 0, bytes, 0, value.Length);
                    InnerList.Add(bytes);
                }
            }
            else
            {
                InnerList.AddRange(attribute.StringValueArray);
            }
        }

        // No value gives null, one value gives that value, several give them all
        public object Value
        {
            get { return Count == 0 ? null : Count == 1 ? InnerList[0] : InnerList.ToArray(); }
        }
    }
}
