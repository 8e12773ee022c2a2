/*
 * Runs the SQL of the logic classes. funSelect and funEjecutar both get a ready command from
 * funComando, which opens a fresh connection from the configured provider and binds parameters
 * from an object's properties. Each call disposes its own connection when it finishes, so no
 * connection is shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Common;
using System.Globalization;
using System.Reflection;

namespace RetailWSLogica
{
    /// <summary>SQL sobre la conexión "RetailWS": parámetros @propiedad de objParametros (texto vacío: NULL), columnas a propiedades.</summary>
    public static class clsDatos
    {
        public static List<T> funSelect<T>(string strSql, object objParametros) where T : new()
        {
            List<T> lstResult = new List<T>();
            using (DbCommand objComando = funComando(strSql, objParametros))
            using (objComando.Connection)
            using (DbDataReader objLector = objComando.ExecuteReader())
            {
                while (objLector.Read())
                {
                    T objFila = new T();
                    for (int intColumna = 0; intColumna < objLector.FieldCount; intColumna++)
                    {
                        // Columns are matched to properties by exact name, so SQL aliases such as
                        // AS MCA_VALOR decide which property receives a computed value. Columns
                        // without a property and NULL values are skipped, which leaves the
                        // property at its default.
                        PropertyInfo objPropiedad = typeof(T).GetProperty(objLector.GetName(intColumna));
                        if (objPropiedad == null || objLector.IsDBNull(intColumna)) continue;
                        // A nullable property is converted to its underlying type.
                        // Convert.ChangeType with the invariant culture then turns the provider's
                        // value into that type.
                        Type objTipo = Nullable.GetUnderlyingType(objPropiedad.PropertyType) ?? objPropiedad.PropertyType;
                        objPropiedad.SetValue(objFila, Convert.ChangeType(objLector.GetValue(intColumna), objTipo, CultureInfo.InvariantCulture));
                    }
                    lstResult.Add(objFila);
                }
            }
            return lstResult;
        }

        public static object funEjecutar(string strSql, object objParametros)
        {
            using (DbCommand objComando = funComando(strSql, objParametros))
            using (objComando.Connection)
            {
                // Returns the first column of the first row the SQL yields. Callers read it as a
                // single value or ignore it.
                return objComando.ExecuteScalar();
            }
        }

        private static DbCommand funComando(string strSql, object objParametros)
        {
            ConnectionStringSettings objCadena = ConfigurationManager.ConnectionStrings["RetailWS"];
            DbConnection objConexion = DbProviderFactories.GetFactory(objCadena.ProviderName).CreateConnection();
            objConexion.ConnectionString = objCadena.ConnectionString;
            objConexion.Open();
            DbCommand objComando = objConexion.CreateCommand();
            objComando.CommandText = strSql;
            // Every public property becomes a parameter named @ plus the property name, whether or
            // not the SQL uses it.
            foreach (PropertyInfo objPropiedad in objParametros.GetType().GetProperties())
            {
                object objValor = objPropiedad.GetValue(objParametros);
                DbParameter objParametro = objComando.CreateParameter();
                objParametro.ParameterName = "@" + objPropiedad.Name;
                // A date-time is sent as text in yyyy-MM-dd HH:mm:ss form, so the SQL's date()
                // comparisons get a sortable string. A null or an empty string becomes DBNull,
                // which is why an empty text argument passes the IS NULL checks and switches its
                // filter off.
                objParametro.Value = objValor is DateTime datValor ? datValor.ToString("yyyy-MM-dd HH:mm:ss") : objValor == null || "".Equals(objValor) ? DBNull.Value : objValor;
                objComando.Parameters.Add(objParametro);
            }
            return objComando;
        }
    }
}
