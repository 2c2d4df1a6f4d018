#region Using namespaces

using System;
using System.Xml;
using System.Web;
using System.Runtime.CompilerServices;

#endregion

namespace SYVIREX.Tools
{
    /// <summary>
    /// This class contains methods for reading and writing settings in the XML config file.
    /// </summary>
    public class ConfigTool
    {
        //The full path of SYVIREXConfig.xml file.
        private static readonly string configFilePath = HttpContext.Current.Server.MapPath("~/SYVIREXConfig.xml");

        /// <summary>
        /// Get the PointRule from config file.
        /// </summary>
        /// <param name="flag">Which child node's value will be returned.</param>
        /// <returns>Config value of the specified child node.</returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static int GetPointRule(string flag)
        {
            XmlDocument configDoc = new XmlDocument();
            // A null resolver stops the XML loader from fetching external DTDs or entities named
            // in the file.
            configDoc.XmlResolver = null;
            configDoc.Load(configFilePath);

            XmlNodeList root = configDoc.GetElementsByTagName("PointRule");

            // Children are read by position, not by name: the first child of the first PointRule
            // element is the new-post value and the second is the reply value. Any flag other than
            // "NewPost" reads the second child, and a non-integer value makes int.Parse throw.
            return (flag == "NewPost") ? int.Parse(root[0].ChildNodes[0].InnerText) : int.Parse(root[0].ChildNodes[1].InnerText);
        }

        /// <summary>
        /// Set the value of PointRule node in config file.
        /// </summary>
        /// <param name="point">The new value.</param>
        /// <param name="flag">Identify which child node will be changed.</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void SetPointRule(int point, string flag)
        {
            XmlDocument configDoc = new XmlDocument();
            configDoc.XmlResolver = null;
            configDoc.Load(configFilePath);

            XmlNodeList root = configDoc.GetElementsByTagName("PointRule");

            if (flag == "NewPost")
            {
                root[0].ChildNodes[0].InnerText = point.ToString();
            }
            else
            {
                // Any flag other than "NewPost" writes the second child, so a misspelled flag
                // changes the reply value.
                root[0].ChildNodes[1].InnerText = point.ToString();
            }

            // Each setter loads, changes and saves the whole file on its own; the methods are
            // synchronized, so no request reads or saves while another saves.
            configDoc.Save(configFilePath);
        }

        /// <summary>
        /// Get the PageSize value from config file.
        /// </summary>
        /// <param name="flag">Which child node's value will be returned.</param>
        /// <returns>Config value of the specified child node.</returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static int GetPageSize(string flag)
        {
            XmlDocument configDoc = new XmlDocument();
            configDoc.XmlResolver = null;
            configDoc.Load(configFilePath);

            XmlNodeList root = configDoc.GetElementsByTagName("PageSize");

            // Same positional rule as GetPointRule: "BoardView" reads the first child of PageSize,
            // and any other flag reads the second.
            return (flag == "BoardView") ? int.Parse(root[0].ChildNodes[0].InnerText) : int.Parse(root[0].ChildNodes[1].InnerText);
        }

        /// <summary>
        /// Set the value of PageSize node in config file.
        /// </summary>
        /// <param name="pageSize">The new value.</param>
        /// <param name="flag">Identify which child node will be changed.</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void SetPageSize(int pageSize, string flag)
        {
            XmlDocument configDoc = new XmlDocument();
            configDoc.XmlResolver = null;
            configDoc.Load(configFilePath);

            XmlNodeList root = configDoc.GetElementsByTagName("PageSize");

            if (flag == "BoardView")
            {
                root[0].ChildNodes[0].InnerText = pageSize.ToString();
            }
            else
            {
                // Any flag other than "BoardView" writes the second child of PageSize.
                root[0].ChildNodes[1].InnerText = pageSize.ToString();
            }

            configDoc.Save(configFilePath);
        }

        /// <summary>
        /// Get the Interval value from config file.
        /// </summary>
        /// <returns>The interval of refresh.</returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static int GetInterval()
        {
            XmlDocument configDoc = new XmlDocument();
            configDoc.XmlResolver = null;
            configDoc.Load(configFilePath);

            XmlNodeList root = configDoc.GetElementsByTagName("Interval");

            // Only the first Interval element is used, and its whole text must parse as an
            // integer.
            return int.Parse(root[0].InnerText);
        }

        /// <summary>
        /// Set the value of Interval node in config file.
        /// </summary>
        /// <param name="interval">The new value.</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void SetInterval(int interval)
        {
            XmlDocument configDoc = new XmlDocument();
            configDoc.XmlResolver = null;
            configDoc.Load(configFilePath);

            XmlNodeList root = configDoc.GetElementsByTagName("Interval");

            root[0].InnerText = interval.ToString();

            configDoc.Save(configFilePath);
        }

        /// <summary>
        /// Get the filter info from config file.
        /// </summary>
        /// <returns>All the filter string.</returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static string GetFilter()
        {
            XmlDocument configDoc = new XmlDocument();
            configDoc.XmlResolver = null;
            configDoc.Load(configFilePath);

            XmlNodeList root = configDoc.GetElementsByTagName("Filter");

            string filterStr = "";
            // Rejoins the items with commas and no trailing comma, e.g. items "x" and "y" give
            // "x,y". An item that itself contains a comma would come back split in two by
            // SetFilter.
            for (int i = 0; i < root[0].ChildNodes.Count; i++)
            {
                filterStr += root[0].ChildNodes[i].InnerText;
                if (i != root[0].ChildNodes.Count - 1)
                {
                    filterStr += ",";
                }
            }

            return filterStr;
        }

        /// <summary>
        /// Set filter info in config file.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void SetFilter(string filterStr)
        {
            XmlDocument configDoc = new XmlDocument();
            configDoc.XmlResolver = null;
            configDoc.Load(configFilePath);

            XmlNodeList root = configDoc.GetElementsByTagName("Filter");

            // Split keeps empty pieces, so "a,,b" stores an empty FilterItem, and an empty string
            // stores a single empty item rather than none.
            string[] filters = filterStr.Split(',');

            // RemoveAll also drops any attributes on the Filter element, not just its FilterItem
            // children.
            root[0].RemoveAll();

            for (int i = 0; i < filters.Length; i++)
            {
                XmlNode filterItem = configDoc.CreateNode(XmlNodeType.Element, "FilterItem", "");

                filterItem.InnerText = filters[i];

                root[0].AppendChild(filterItem);
            }

            configDoc.Save(configFilePath);
        }
    }
}
