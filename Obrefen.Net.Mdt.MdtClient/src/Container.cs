namespace Obrefen.Net.Mdt.MdtClient
{
    using System;
    using System.IO;
    using System.IO.Compression;
    using System.Linq;
    using MdtServiceProxyInterfaces;

    /// <summary>
    /// The items of one topic for one device, sent as one zip archive (an entry per item, under
    /// the item's name) with a manifest that lists the items.
    /// </summary>
    public class Container
    {
        private readonly ContainerItemCollection _items = new ContainerItemCollection();

        public Container(ContainerTopic topic, string id)
        {
            Topic = topic;
            Id = id;
            Name = topic + ".zip";
        }

        /// <summary>The device the container's data belongs to.</summary>
        public string Id { get; private set; }

        /// <summary>The container's file name; the owning collection renames it to keep names unique.</summary>
        public string Name { get; set; }

        public ContainerTopic Topic { get; private set; }

        public ContainerItemCollection Items
        {
            get { return _items; }
        }

        /// <summary>The zip archive of the items.</summary>
        public byte[] GetBytes()
        {
            using (var stream = new MemoryStream())
            {
                using (var archive = new ZipArchive(stream, ZipArchiveMode.Create, true))
                {
                    foreach (var item in _items)
                    {
                        var bytes = item.GetBytes();
                        var entry = archive.CreateEntry(item.Name);
                        using (var entryStream = entry.Open())
                        {
                            entryStream.Write(bytes, 0, bytes.Length);
                        }
                    }
                }
                return stream.ToArray();
            }
        }

        /// <summary>The manifest: the device id and an entry per item.</summary>
        public IManifest GetManifest()
        {
            return new Manifest
            {
                DeviceID = Id,
                ManifestEntryCollection = _items.Select(item => item.GetManifestEntry()).ToArray()
            };
        }
    }
}
