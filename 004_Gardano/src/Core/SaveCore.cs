/*
 * Stores a project as a package file. The file holds one XML part with the serialized ProjectModel
 * and one JPEG part for each distinct texture that its door forms use. Open reverses Save: it
 * reads the model, writes back any texture file missing from the local texture path, registers
 * unknown textures with DataCore, and wraps the model in a concrete ProjectViewModel found by
 * reflection. Both sides build part names through GetArchive and GetTexture, so the names they
 * write and the names they look up agree.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Gardano.Models.Project;

namespace Gardano.Core
{
    using Business.Product;
    using Helper;
    using ViewModels.Designer.Project;
    using Resources;

    public static class SaveCore
    {
        private const String ARCHIVE = "Archive";
        private const String TEXTURE = "Texture";

        public static ProjectViewModel Open(String path)
        {
            // A missing file gives null, as does a model that no view model type can take.
            if (!File.Exists(path))
                return null;

            ProjectModel model = null;
            using (Package package = Package.Open(path, FileMode.Open))
            {
                PackagePart archive = package.GetPart(GetArchive());
                model = SerializerHelper.Deserialize<ProjectModel>(archive.GetStream());

                // Each form's Product is a texture Guid; Distinct makes a texture shared by
                // several forms extract and register only once.
                IEnumerable<Guid> textures = model.Doors.SelectMany(actionA => actionA.Forms).Select(actionA => actionA.Product);
                using (DataCore core = DataCore.Current)
                    foreach (Guid action in textures.Distinct())
                    {
                        FileInfo info = new FileInfo(TextureHelper.ParsePathTexture(action));
                        // A texture file already on disk is kept as it is; the packaged copy only
                        // fills a gap, so CreateNew does not meet an existing file here.
                        if (!info.Exists)
                        {
                            PackagePart texture = package.GetPart(GetTexture(action));
                            using (FileStream file = info.Open(FileMode.CreateNew))
                                texture.GetStream().CopyTo(file);
                        }

                        // A texture the data store does not know is added with the group of its
                        // parsed form and the print name from the resources.
                        if (core.ProductGet(action) == null)
                        {
                            Gardano.Models.Form form = ProductHelper.ParseForm(action);
                            core.ProductTextureAdd(action, TextureHelper.TextureGroup(form), TextureResource.NamePrint);
                        }
                    }

                Thread.Sleep(2000);

                // The first concrete subtype, in assembly enumeration order, that has a
                // constructor GetConstructor matches for the model's runtime type builds the
                // result. The package is disposed as the return leaves the using block.
                foreach (Type action in TypeHelper.SubTypes(typeof(ProjectViewModel)).Where(action => !action.IsAbstract))
                {
                    ConstructorInfo constructor = action.GetConstructor(new Type[] { model.GetType() });
                    if (constructor != null)
                        return (ProjectViewModel)Activator.CreateInstance(action, new Object[] { model });
                }
            }

            return null;
        }

        /// <summary>
        /// Сохраняет проект в файловую систему.
        /// </summary>
        /// <param name="path">Путь куда сохранять проект.</param>
        /// <param name="project">Проект который нужно сохранить.</param>
        public static void Save(String path, ProjectViewModel project)
        {
            if (project == null)
                throw new ArgumentNullException("project");

            ProjectModel instance = (ProjectModel)project;
            // The XML is built in memory first, so a serialization failure throws before any file
            // is created.
            StringBuilder representation = new StringBuilder();
            using (StringWriter writer = new StringWriter(representation))
                SerializerHelper.Serialize<ProjectModel>(writer, instance);

            // The package is built in a temp file and copied over the target only once complete,
            // so a failure part-way leaves the existing file as it was. The temp file is removed
            // either way.
            String temporary = Path.GetTempFileName();
            try
            {
                using (Package package = Package.Open(temporary, FileMode.Create))
                {
                    PackagePart archive = package.CreatePart(GetArchive(), "text/xml");
                    // These are UTF-16 bytes, matching the utf-16 encoding that a StringWriter
                    // declares in the XML header.
                    Byte[] bytes = Encoding.Unicode.GetBytes(representation.ToString());

                    using (MemoryStream memory = new MemoryStream(bytes))
                        memory.CopyTo(archive.GetStream());

                    IEnumerable<Guid> textures = instance.Doors.SelectMany(actionA => actionA.Forms).Select(actionA => actionA.Product);
                    foreach (Guid action in textures.Distinct())
                    {
                        PackagePart texture = package.CreatePart(GetTexture(action), "image/jpeg");
                        // A texture file missing locally throws here; the finally block still
                        // deletes the temp file, and the target is not touched.
                        using (FileStream file = new FileStream(TextureHelper.ParsePathTexture(action), FileMode.Open, FileAccess.Read))
                            file.CopyTo(texture.GetStream());
                    }
                }
                File.Copy(temporary, path, true);
            }
            finally
            {
                File.Delete(temporary);
            }
        }

        /// <summary>
        /// Получает путь к архиву.
        /// </summary>
        /// <returns>Путь к архиву.</returns>
        private static Uri GetArchive()
        {
            Uri uri = PackUriHelper.CreatePartUri(new Uri(ARCHIVE, UriKind.Relative));
            return uri;
        }

        /// <summary>
        /// Получает путь к текстуре.
        /// </summary>
        /// <param name="texture">Идентификатор текстура.</param>
        /// <returns>Путь к текстуре.</returns>
        private static Uri GetTexture(Guid texture)
        {
            String path = Path.Combine(TEXTURE, texture.ToString());
            Uri uri = PackUriHelper.CreatePartUri(new Uri(path, UriKind.Relative));

            return uri;
        }
    }
}
