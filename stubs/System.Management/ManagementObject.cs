// Stand-in for System.Management's result types (see ManagementScope.cs): a rewindable collection of
// ManagementObject, each with its path and its typed properties in repository order.
using System.Collections;
using System.Collections.Generic;

namespace System.Management
{
    public class ManagementObjectCollection : IEnumerable
    {
        private readonly IList<ManagementObject> objects;

        internal ManagementObjectCollection(IList<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public int Count
        {
            // Read from the list here, whereas System.Management's Count walks the whole result
            // set on each call.
            get { return objects.Count; }
        }

        public ManagementObjectEnumerator GetEnumerator()
        {
            return new ManagementObjectEnumerator(objects);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public class ManagementObjectEnumerator : IEnumerator, IDisposable
        {
            private readonly IList<ManagementObject> objects;
            private int index = -1;

            internal ManagementObjectEnumerator(IList<ManagementObject> objects)
            {
                this.objects = objects;
            }

            public ManagementBaseObject Current
            {
                get { return objects[index]; }
            }

            object IEnumerator.Current
            {
                get { return Current; }
            }

            public bool MoveNext()
            {
                if (index < objects.Count)
                    index++;
                return index < objects.Count;
            }

            public void Reset()
            {
                index = -1;
            }

            /// <summary>
            /// Empty here, whereas System.Management's enumerator releases its WMI enumeration on
            /// Dispose.
            /// </summary>
            public void Dispose()
            {
            }
        }
    }

    public class ManagementBaseObject
    {
        internal ManagementBaseObject(PropertyDataCollection properties)
        {
            Properties = properties;
        }

        public PropertyDataCollection Properties { get; private set; }
    }

    public class ManagementObject : ManagementBaseObject
    {
        internal ManagementObject(ManagementPath path, PropertyDataCollection properties)
            : base(properties)
        {
            Path = path;
        }

        public ManagementPath Path { get; private set; }
    }

    public class ManagementPath
    {
        private readonly string path;

        internal ManagementPath(string path)
        {
            this.path = path;
        }

        public override string ToString()
        {
            return path;
        }
    }

    /// <summary>
    /// Only a name and a value here; System.Management's PropertyData also gives the CIM type,
    /// array flag and qualifiers.
    /// </summary>
    public class PropertyData
    {
        internal PropertyData(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }
        public object Value { get; private set; }
    }

    /// <summary>
    /// Unlike System.Management's collection, this one has no indexer by property name, so finding
    /// a property means enumerating.
    /// </summary>
    public class PropertyDataCollection : IEnumerable
    {
        private readonly IList<PropertyData> properties;

        internal PropertyDataCollection(IList<PropertyData> properties)
        {
            this.properties = properties;
        }

        public int Count
        {
            get { return properties.Count; }
        }

        public PropertyDataEnumerator GetEnumerator()
        {
            return new PropertyDataEnumerator(properties);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public class PropertyDataEnumerator : IEnumerator
        {
            private readonly IList<PropertyData> properties;
            private int index = -1;

            internal PropertyDataEnumerator(IList<PropertyData> properties)
            {
                this.properties = properties;
            }

            public PropertyData Current
            {
                get { return properties[index]; }
            }

            object IEnumerator.Current
            {
                get { return Current; }
            }

            public bool MoveNext()
            {
                if (index < properties.Count)
                    index++;
                return index < properties.Count;
            }

            public void Reset()
            {
                index = -1;
            }
        }
    }
}
