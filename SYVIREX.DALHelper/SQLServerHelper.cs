/*
 * Static helpers that run SQL text or stored procedures against SQL Server, using one connection
 * string read from app settings. Each call opens its own connection. The non-query methods close
 * it in a finally block, while the reader methods hand the open connection to the reader they
 * return. Two small helpers map between null and DBNull for parameter values and read results.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace SYVIREX.DALHelper
{
    public sealed class SQLServerHelper
    {
        /// <summary>
        /// Read once when the class is first used and shared by every method, so changing the
        /// setting later has no effect on the running process.
        /// </summary>
        private static readonly string _sqlConnectionString = ConfigurationManager.AppSettings["SQLServerConnectionString"];
        // ExecuteSQLNonQurey()
        public static void ExecuteSQLNonQurey(string sql)
        {
            SqlConnection SQLConn = new SqlConnection(_sqlConnectionString);
            SqlCommand dbCommand = new SqlCommand(sql, SQLConn);
            // Open is called before the try, so a failed open throws straight to the caller
            // without reaching Close.
            SQLConn.Open();
            try
            {
                dbCommand.ExecuteNonQuery();
            }
            finally
            {
                SQLConn.Close();
            }
        }

        // ExecuteSQLReader()
        public static SqlDataReader ExecuteSQLReader(string sql)
        {
            SqlConnection SQLConn = new SqlConnection(_sqlConnectionString);
            SqlCommand dbCommand = new SqlCommand(sql, SQLConn);
            SQLConn.Open();
            // CommandBehavior.CloseConnection ties the connection's lifetime to the returned
            // reader, so the caller must close or dispose the reader or the connection stays open.
            // If the command throws, no reader is returned and the connection is closed here.
            try
            {
                return dbCommand.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                SQLConn.Close();
                throw;
            }
        }
        
        /// <summary>
        /// Parameters are attached to the command before the connection opens; a null array runs
        /// the procedure with no parameters.
        /// </summary>
        public static void ExecuteProcedureNonQurey(string storedProcedureName, IDataParameter[] parameters)
        {
            SqlConnection SQLConn = new SqlConnection(_sqlConnectionString);
            SqlCommand dbCommand = new SqlCommand(storedProcedureName, SQLConn);
            dbCommand.CommandType = CommandType.StoredProcedure;

            if (parameters != null)
            {
                foreach (IDataParameter parameter in parameters)
                {
                    // Every element must really be a SqlParameter, otherwise the cast throws and
                    // the procedure is never run.
                    dbCommand.Parameters.Add((SqlParameter)parameter);
                }
            }

            SQLConn.Open();
            try
            {
                dbCommand.ExecuteNonQuery();
            }
            finally
            {
                SQLConn.Close();
            }
        }

        public static SqlDataReader ExecuteProcedureReader(string storedProcedureName, IDataParameter[] parameters)
        {
            SqlConnection SQLConn = new SqlConnection(_sqlConnectionString);
            SqlCommand dbCommand = new SqlCommand(storedProcedureName, SQLConn);
            dbCommand.CommandType = CommandType.StoredProcedure;

            if (parameters != null)
            {
                foreach (IDataParameter parameter in parameters)
                {
                    dbCommand.Parameters.Add((SqlParameter)parameter);
                }
            }

            SQLConn.Open();
            // As with the SQL reader, closing the returned reader is what closes this connection,
            // unless the procedure throws.
            try
            {
                return dbCommand.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                SQLConn.Close();
                throw;
            }
        } 

        /// <summary>
        /// A null value is sent as DBNull.Value so the database receives SQL NULL; any other value,
        /// string or not, is assigned unchanged.
        /// </summary>
        public static void SetNullableString(object fieldValue, SqlParameter parameter)
        {
            if (fieldValue == null)
            {
                parameter.Value = System.DBNull.Value;
            }
            else
            {
                parameter.Value = fieldValue;
            }
        }

        /// <summary>
        /// The reverse of the parameter helper: a DBNull read from a result becomes null, for
        /// example a NULL column yields null, and any other value is returned as it is.
        /// </summary>
        public static object GetNullableValue(object fieldValue)
        {
            if (fieldValue == System.DBNull.Value)
            {
                return null;
            }
            return fieldValue;
        }
    }
}
