/*
 * Loads one XML file when constructed and answers XPath queries against that loaded document,
 * returning every match or only the first (null when none matches); later changes to the file are
 * not seen.
 */
using System.Xml;

namespace AutoUpdate
{
    /// <summary>
    /// 读取更新列表xml文件，路径都从文档根开始
    /// </summary>
    public class XmlFiles
    {
        private XmlDocument document = new XmlDocument();

        public XmlFiles(string xmlFile)
        {
            document.Load(xmlFile);
        }

        public XmlNodeList GetNodeList(string xPath)
        {
            return document.SelectNodes(xPath);
        }

        public XmlNode FindNode(string xPath)
        {
            return document.SelectSingleNode(xPath);
        }
    }
}
