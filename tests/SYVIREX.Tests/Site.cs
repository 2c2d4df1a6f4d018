/*
 * Hosts the web site in its own ASP.NET app domain and runs each test's job there in a request
 * context. Before each job it restores the shipped settings file and empties the tables. The job
 * and its result pass through the MarshalByRefObject proxy, so both must be able to cross an
 * app-domain boundary.
 */
using System;
using System.Configuration;
using System.IO;
using System.Web;
using System.Web.Hosting;
using Npgsql;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SYVIREX.Tests
{
    /// <summary>
    /// The site in its own ASP.NET app domain: a temporary folder with SYVIREX.Web's Web.config,
    /// pointed at the database syvirex_test, the tests' own SYVIREXConfig.xml, and this test's
    /// assemblies in bin/. A job runs there in a request's HttpContext, on tables emptied first and
    /// the shipped settings.
    /// </summary>
    public class Site : MarshalByRefObject
    {
        private static readonly string output = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// A new folder name for each run means the copies in Create never find existing files;
        /// File.Copy without overwrite would throw if they did.
        /// </summary>
        private static readonly string folder = Path.Combine(Path.GetTempPath(), "syvirex-site-" + Guid.NewGuid().ToString("N"));
        private static Site site;

        public static T Run<T>(Func<T> job)
        {
            lock (typeof(Site))
            {
                if (site == null) site = Create();
            }
            // Overwrites the previous test's settings with the shipped file.
            File.Copy(Path.Combine(output, "site", "SYVIREXConfig.xml"), Path.Combine(folder, "SYVIREXConfig.xml"), true);
            return site.RunInRequest(job);
        }

        private static Site Create()
        {
            Directory.CreateDirectory(Path.Combine(folder, "bin"));
            foreach (string file in Directory.GetFiles(Path.Combine(output, "site")))
            {
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            }
            string config = Path.Combine(folder, "Web.config");
            // Only the exact text "Database=syvirex;" is replaced.
            File.WriteAllText(config, File.ReadAllText(config).Replace("Database=syvirex;", "Database=syvirex_test;"));
            foreach (string file in Directory.GetFiles(output, "*.dll"))
            {
                File.Copy(file, Path.Combine(folder, "bin", Path.GetFileName(file)));
            }
            return (Site)ApplicationHost.CreateApplicationHost(typeof(Site), "/", folder);
        }

        public T RunInRequest<T>(Func<T> job)
        {
            HttpContext.Current = new HttpContext(new SimpleWorkerRequest("Default.ashx", "", new StringWriter()));
            using (NpgsqlConnection connection = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["NBearConnectionString"].ConnectionString))
            {
                connection.Open();
                // RESTART IDENTITY resets the ID sequences, so the first row each test adds gets
                // ID 1, which the tests rely on.
                new NpgsqlCommand("TRUNCATE t_User, t_Login, t_MotherBoard, t_Board, t_BoardMaster, t_Post RESTART IDENTITY", connection).ExecuteNonQuery();
            }
            return job();
        }

        /// <summary>
        /// A null lease keeps the proxy alive for the whole run.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }
    }
}
