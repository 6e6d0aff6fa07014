// Stand-in for Windows Management Instrumentation's System.Management, which Mono does not
// implement. Referenced in place of the real assembly where the OS is not Windows. Its Plug and
// Play entities come from the VM2_PNP_CAPTIONS environment variable: captions split by ';', such as
// "USB-SERIAL CH340 (/dev/ttyUSB5)". The query text is not evaluated: every caption is an entity.
namespace System.Management
{
    using System.Collections;
    using System.Collections.Generic;

    public class ManagementBaseObject
    {
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        internal ManagementBaseObject(string caption)
        {
            this.properties["Caption"] = caption;
        }

        public object this[string propertyName]
        {
            get { return this.properties[propertyName]; }
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementBaseObject> objects;

        internal ManagementObjectCollection(List<ManagementBaseObject> objects)
        {
            this.objects = objects;
        }

        public IEnumerator GetEnumerator()
        {
            return this.objects.GetEnumerator();
        }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        public ManagementObjectSearcher(string queryString)
        {
        }

        public ManagementObjectCollection Get()
        {
            var objects = new List<ManagementBaseObject>();
            string captions = Environment.GetEnvironmentVariable("VM2_PNP_CAPTIONS") ?? "";
            foreach (string caption in captions.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                objects.Add(new ManagementBaseObject(caption));
            }

            return new ManagementObjectCollection(objects);
        }

        public void Dispose()
        {
        }
    }
}
