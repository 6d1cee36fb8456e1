using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;

namespace BELVOVEX.NET
{
    /// <summary>
    /// One entry of an FTP listing.
    /// </summary>
    public class FTPFileInfo
    {
        private string m_Name;

        public FTPFileInfo(string name)
        {
            m_Name = name;
        }

        public string Name
        {
            get { return m_Name; }
        }
    }

    /// <summary>
    /// Lists one folder of an FTP server through FtpWebRequest. The path is the host (with an
    /// optional port) and the folder, for example "ftp.example.com/public_html/images"; the
    /// start directory is already part of it.
    /// </summary>
    public class FTPDirectoryInfo
    {
        /// <summary>
        /// A line of a Unix listing ("drwxr-xr-x 2 user group 4096 Jan 1 10:00 name") or of an
        /// MS-DOS one ("01-01-10 10:00AM &lt;DIR&gt; name").
        /// </summary>
        private static Regex s_UnixLineRegex = new Regex(@"^(?<type>[-d])\S*\s+\d+\s+\S+\s+\S+\s+\d+\s+\S+\s+\S+\s+\S+\s(?<name>.+)$");
        private static Regex s_DosLineRegex = new Regex(@"^\S+\s+\S+\s+(?<type><DIR>|\d+)\s+(?<name>.+)$", RegexOptions.IgnoreCase);

        private string m_Path;
        private string m_Login;
        private string m_Password;
        private bool m_UsePassive;
        private bool m_KeepAlive;

        private List<FTPFileInfo> m_Files;
        private List<FTPFileInfo> m_Directories;

        public FTPDirectoryInfo(string path, string login, string password, string directory, bool usePassive, bool keepAlive)
        {
            m_Path = path;
            m_Login = login;
            m_Password = password;
            m_UsePassive = usePassive;
            m_KeepAlive = keepAlive;
        }

        public FTPFileInfo[] GetFile()
        {
            List();
            return m_Files.ToArray();
        }

        public FTPFileInfo[] GetDirectory()
        {
            List();
            return m_Directories.ToArray();
        }

        /// <summary>
        /// Reads the folder's listing once. "." and ".." are left out.
        /// </summary>
        private void List()
        {
            FtpWebRequest request = null;
            Match match = null;
            string line = null;
            string name = null;

            if (m_Files != null)
            {
                return;
            }

            request = (FtpWebRequest)WebRequest.Create("ftp://" + m_Path.TrimEnd('/') + "/");
            request.Method = WebRequestMethods.Ftp.ListDirectoryDetails;
            request.Credentials = new NetworkCredential(m_Login, m_Password);
            request.UsePassive = m_UsePassive;
            request.KeepAlive = m_KeepAlive;

            List<FTPFileInfo> files = new List<FTPFileInfo>();
            List<FTPFileInfo> directories = new List<FTPFileInfo>();

            using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                while ((line = reader.ReadLine()) != null)
                {
                    match = s_UnixLineRegex.Match(line);
                    if (!match.Success)
                    {
                        match = s_DosLineRegex.Match(line);
                    }
                    if (!match.Success)
                    {
                        continue;
                    }
                    name = match.Groups["name"].Value;
                    if (name == "." || name == "..")
                    {
                        continue;
                    }
                    if (match.Groups["type"].Value == "d" || match.Groups["type"].Value.ToUpper() == "<DIR>")
                    {
                        directories.Add(new FTPFileInfo(name));
                    }
                    else
                    {
                        files.Add(new FTPFileInfo(name));
                    }
                }
            }

            m_Files = files;
            m_Directories = directories;
        }
    }
}
