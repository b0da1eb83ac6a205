using System;
using System.IO;
using System.Xml.Linq;

namespace Common
{
    /// <summary>
    /// Switches kept in XML files under the program folder.
    /// </summary>
    public class ConfigJudge
    {
        public static string EmptyBucketCheckScaleModeFile
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XML", "EmptyBucketCheckScaleMode.xml"); }
        }

        /// <summary>
        /// Stores whether empty-bucket removal is on, in XML/EmptyBucketCheckScaleMode.xml.
        /// </summary>
        public static void SaveEmptyBucketCheckScaleMode(bool mode)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(EmptyBucketCheckScaleModeFile));
            new XDocument(new XElement("EmptyBucketCheckScaleMode", mode)).Save(EmptyBucketCheckScaleModeFile);
        }
    }
}
