using System;
using System.IO;
using System.Reflection;

namespace BELTELIO.Common
{
    public static class AssemblyInfoHelper
    {
        /// <summary>
        /// Gets the folder, under the common application data folder, that holds the product's database.
        /// </summary>
        public static string CommonDataPath
        {
            get
            {
                var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), Product);
                Directory.CreateDirectory(path);
                return path;
            }
        }

        /// <summary>
        /// Gets the product name of the running program.
        /// </summary>
        public static string Product
        {
            get
            {
                var attribute = GetAttribute<AssemblyProductAttribute>();
                return attribute == null ? string.Empty : attribute.Product;
            }
        }

        /// <summary>
        /// Gets the title of the running program and its version.
        /// </summary>
        public static string ApplicationTitle
        {
            get
            {
                var attribute = GetAttribute<AssemblyTitleAttribute>();
                var title = attribute == null || string.IsNullOrEmpty(attribute.Title) ? Product : attribute.Title;
                return string.Format("{0} {1}", title, GetAssembly().GetName().Version.ToString(3));
            }
        }

        private static Assembly GetAssembly()
        {
            return Assembly.GetEntryAssembly() ?? typeof(AssemblyInfoHelper).Assembly;
        }

        private static T GetAttribute<T>() where T : Attribute
        {
            return (T)Attribute.GetCustomAttribute(GetAssembly(), typeof(T));
        }
    }
}
