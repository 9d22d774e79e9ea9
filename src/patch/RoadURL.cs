/*
 * Holds a server folder location and a path string, each read and replaced through its own get and
 * set methods.
 */
namespace patch
{
    public class RoadURL
    {
        private string path;
        /// <summary>
        /// This is the default until SetServerURL replaces it; Program uses it to locate
        /// Update.xml.
        /// </summary>
        private string ServerURL = @"G:\내 드라이브\C#\Server";

        public RoadURL()
        {
            path = string.Empty;
        }


        public void SetServerURL(string ServerURL)
        {
            this.ServerURL = ServerURL;
        }

        public string GetServerURL()
        {
            return ServerURL;
        }
        public void Setpath(string path)
        {
            this.path = path;
        }

        public string Getpath()
        {
            return path;
        }
    }
}
