// Stand-in for the COM+ Admin type library (COMAdmin). COM+ cannot run here. The catalog is a
// small XML file (path from COMADMIN_STANDIN_CATALOG, else <temp>/complus-standin.xml) holding
// collections of objects with named values; Populate reads it, SaveChanges writes it back, and
// each change and shutdown is reported on the console.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace COMAdmin
{
    public interface ICOMAdminCatalog
    {
        object GetCollection(string bstrCollName);
        void ShutdownApplication(string bstrAppIdOrName);
        void StartApplication(string bstrAppIdOrName);
    }

    public interface ICatalogCollection
    {
        object this[int lIndex] { get; }
        int Count { get; }
        void Populate();
        int SaveChanges();
    }

    public interface ICatalogObject
    {
        object this[string bstrPropName] { get; set; }
        object Name { get; }
    }

    public class COMAdminCatalog : ICOMAdminCatalog
    {
        internal static string CatalogPath
        {
            get { return Environment.GetEnvironmentVariable("COMADMIN_STANDIN_CATALOG") ?? Path.Combine(Path.GetTempPath(), "complus-standin.xml"); }
        }

        public object GetCollection(string bstrCollName)
        {
            return new COMAdminCatalogCollection(bstrCollName);
        }

        public void ShutdownApplication(string bstrAppIdOrName)
        {
            COMAdminCatalogCollection apps = new COMAdminCatalogCollection("Applications");
            apps.Populate();
            if (!apps.Cast<COMAdminCatalogObject>().Any(a => string.Equals(Convert.ToString(a.get_Value("Name")), bstrAppIdOrName, StringComparison.OrdinalIgnoreCase)))
                throw new COMException("ShutdownApplication: no COM+ application '" + bstrAppIdOrName + "'", unchecked((int)0x80110401));
            Console.WriteLine("[COMAdmin stand-in] ShutdownApplication {0}", bstrAppIdOrName);
        }

        public void StartApplication(string bstrAppIdOrName)
        {
            COMAdminCatalogCollection apps = new COMAdminCatalogCollection("Applications");
            apps.Populate();
            if (!apps.Cast<COMAdminCatalogObject>().Any(a => string.Equals(Convert.ToString(a.get_Value("Name")), bstrAppIdOrName, StringComparison.OrdinalIgnoreCase)))
                throw new COMException("StartApplication: no COM+ application '" + bstrAppIdOrName + "'", unchecked((int)0x80110401));
            Console.WriteLine("[COMAdmin stand-in] StartApplication {0}", bstrAppIdOrName);
        }
    }

    public class COMAdminCatalogCollection : ICatalogCollection, IEnumerable
    {
        private readonly string name;
        private readonly List<COMAdminCatalogObject> items = new List<COMAdminCatalogObject>();

        internal COMAdminCatalogCollection(string name) { this.name = name; }

        public string Name { get { return name; } }
        public int Count { get { return items.Count; } }
        public object this[int lIndex] { get { return items[lIndex]; } }

        public void Populate()
        {
            items.Clear();
            if (!File.Exists(COMAdminCatalog.CatalogPath)) return;
            XElement coll = XDocument.Load(COMAdminCatalog.CatalogPath).Root.Elements("collection").FirstOrDefault(c => (string)c.Attribute("name") == name);
            if (coll == null) return;
            foreach (XElement o in coll.Elements("object"))
            {
                COMAdminCatalogObject obj = new COMAdminCatalogObject();
                foreach (XAttribute a in o.Attributes()) obj.Values[a.Name.LocalName] = a.Value;
                items.Add(obj);
            }
        }

        public int SaveChanges()
        {
            XDocument doc = File.Exists(COMAdminCatalog.CatalogPath) ? XDocument.Load(COMAdminCatalog.CatalogPath) : new XDocument(new XElement("catalog"));
            XElement coll = doc.Root.Elements("collection").FirstOrDefault(c => (string)c.Attribute("name") == name);
            if (coll != null) coll.Remove();
            doc.Root.Add(new XElement("collection", new XAttribute("name", name),
                items.Select(i => new XElement("object", i.Values.Select(v => new XAttribute(v.Key, Convert.ToString(v.Value)))))));
            doc.Save(COMAdminCatalog.CatalogPath);
            int changed = items.Count(i => i.Changed);
            foreach (COMAdminCatalogObject i in items) i.Changed = false;
            Console.WriteLine("[COMAdmin stand-in] SaveChanges {0}: {1} object(s) changed", name, changed);
            return changed;
        }

        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class COMAdminCatalogObject : ICatalogObject
    {
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();
        internal bool Changed;

        public object this[string bstrPropName]
        {
            get { return get_Value(bstrPropName); }
            set { set_Value(bstrPropName, value); }
        }

        public object Name { get { return get_Value("Name"); } }

        public object get_Value(string bstrPropName)
        {
            object v;
            if (!Values.TryGetValue(bstrPropName, out v))
                throw new COMException("get_Value: unknown property " + bstrPropName, unchecked((int)0x80110401));
            return v;
        }

        public void set_Value(string bstrPropName, object pVal)
        {
            Console.WriteLine("[COMAdmin stand-in] {0}.{1} = {2}", Values.ContainsKey("Name") ? Values["Name"] : "?", bstrPropName, pVal);
            Values[bstrPropName] = pVal;
            Changed = true;
        }
    }
}
