// Stand-in for GXPEngine's TiledMapParser add-on: reads the objects of a Tiled map's object groups
// and creates the class that each one names.
using System;
using System.Globalization;
using System.Linq;
using System.Xml;
using GXPEngine;

namespace TiledMapParser
{
    /// <summary>
    /// This stub's TiledObject is empty, so created objects get none of the map object's fields,
    /// such as name, size or properties. The add-on's TiledObject carries them.
    /// </summary>
    public class TiledObject
    {
    }

    public class TiledLoader
    {
        public bool autoInstance = false;
        readonly string filename;
        readonly GameObject root;

        public TiledLoader(string filename, GameObject root)
        {
            this.filename = filename;
            this.root = root;
        }

        public void LoadObjectGroups()
        {
            if (!autoInstance) return;
            XmlDocument map = new XmlDocument();
            map.Load(filename);
            foreach (XmlElement element in map.SelectNodes("/map/objectgroup/object"))
            {
                string typeName = element.HasAttribute("type") ? element.GetAttribute("type") : element.GetAttribute("class");
                Type type = AppDomain.CurrentDomain.GetAssemblies().Select(assembly => assembly.GetType(typeName)).First(found => found != null);
                GameObject created = (GameObject)type.GetConstructor(new[] { typeof(TiledObject) }).Invoke(new object[] { new TiledObject() });
                created.SetXY(float.Parse(element.GetAttribute("x"), CultureInfo.InvariantCulture), float.Parse(element.GetAttribute("y"), CultureInfo.InvariantCulture));
                root.AddChild(created);
            }
        }
    }
}
