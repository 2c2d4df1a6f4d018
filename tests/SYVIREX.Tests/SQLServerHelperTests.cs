/*
 * Tests SQLServerHelper's mapping between null and DBNull in both directions, then runs a query
 * inside Site.Run and expects a SqlException, since no server answers there.
 */
using System;
using System.Data.SqlClient;
using SYVIREX.DALHelper;
using Xunit;

namespace SYVIREX.Tests
{
    /// <summary>
    /// SQLServerHelper's Execute methods need a SQL Server, which none here replaces.
    /// </summary>
    public class SQLServerHelperTests
    {
        [Fact]
        public void NullAndDBNullMapBothWays()
        {
            // Both parameters start out null, so the assertions show only what SetNullableString
            // wrote.
            SqlParameter empty = new SqlParameter("@empty", null);
            SqlParameter text = new SqlParameter("@text", null);
            SQLServerHelper.SetNullableString(null, empty);
            SQLServerHelper.SetNullableString("text", text);

            Assert.Same(DBNull.Value, empty.Value);
            Assert.Equal("text", text.Value);
            // DBNull comes back as null, while other values, such as the boxed 5, come back
            // unchanged.
            Assert.Null(SQLServerHelper.GetNullableValue(DBNull.Value));
            Assert.Equal(5, SQLServerHelper.GetNullableValue(5));
        }

        [Fact]
        public void ConnectsWithTheConnectionStringOfWebConfig()
        {
            string result = Site.Run(() =>
            {
                try
                {
                    SQLServerHelper.ExecuteSQLNonQurey("SELECT 1");
                    return "connected";
                }
                catch (Exception e)
                {
                    // The exception's type name becomes the result, so the assertion compares a
                    // plain string.
                    return e.GetType().Name;
                }
            });

            // No SQL Server runs here: the connection to the configured one is refused.
            Assert.Equal("SqlException", result);
        }
    }
}
