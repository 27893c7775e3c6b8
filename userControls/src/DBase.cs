using System;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace DBase
{
    /// <summary>
    /// Reads the application's web service, whose base address is the host's appSettings value appURL.
    /// </summary>
    public class Common
    {
        public static string appURL = ConfigurationManager.AppSettings["appURL"];

        public static string loadJason(string[] args, string page)
        {
            return loadJason(args, page, appURL);
        }

        /// <summary>
        /// GETs url + page + "?" + the args joined by "&", such as master=1&moduleid=&parentid=vehicle&shows=,
        /// and returns the JSON text.
        /// </summary>
        public static string loadJason(string[] args, string page, string url)
        {
            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                return client.DownloadString(url + page + "?" + string.Join("&", args));
            }
        }

        /// <summary>
        /// Drop-down width that fits the widest text of the column in the font, never less than width.
        /// </summary>
        public static int combBoxLength(DataTable dt, Font font, string column, int width)
        {
            foreach (DataRow dr in dt.Rows)
            {
                width = Math.Max(width, TextRenderer.MeasureText(dr[column].ToString(), font).Width);
            }
            return width;
        }
    }

    public class tools
    {
        /// <summary>
        /// The account code sent as master=, the host's appSettings value master.
        /// </summary>
        public static string master = ConfigurationManager.AppSettings["master"];

        public static DataTable dataRead(string table)
        {
            return JsonConvert.DeserializeObject<DataTable>(Common.loadJason(new string[] { "master=" + master, "table=" + table }, "dataRead"));
        }
    }
}
