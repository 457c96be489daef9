using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using MimeZo.Models;
using MimeZo.Repository.Interfaces;

namespace MimeZo.Repository.Sql
{
    /// <summary>
    /// Reads the navigation menu and the configuration-set tree menu (the ConfigSetMenu rows) for
    /// MimeZo.Repository.MenuDB. Columns carry the names of the model properties.
    /// </summary>
    public class MenuDB : IMenuDB
    {
        private string _dsn;
        private XSqlHelper XDbSqlHelper;

        public MenuDB(string Dsn)
        {
            _dsn = Dsn;
            XDbSqlHelper = new XSqlHelper(Dsn);
        }

        public List<Menu> GetMenu()
        {
            List<Menu> menus = new List<Menu>();
            SqlCommand comm = new SqlCommand();
            comm.Connection = new SqlConnection(_dsn);
            try
            {
                // procedure not among the files: name after the siblings' pattern
                comm.CommandText = "[Menu_GetAll]";
                comm.CommandType = System.Data.CommandType.StoredProcedure;
                comm.Connection.Open();

                using (SqlDataReader dr = comm.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        Menu menu = new Menu();
                        menu.MenuItemId = Convert.ToInt32(dr["MenuItemId"].ToString());
                        menu.MenuItem = dr["MenuItem"].ToString();
                        menu.ParentId = Convert.ToInt32(dr["ParentId"].ToString());
                        menu.DisplaySequence = Convert.ToInt32(dr["DisplaySequence"].ToString());
                        menu.Controller = dr["Controller"].ToString();
                        menu.Action = dr["Action"].ToString();
                        menus.Add(menu);
                    }
                }
                return menus;
            }
            finally
            {
                if (comm.Connection.State == ConnectionState.Open) { comm.Connection.Close(); }
            }
        }

        /// <summary>
        /// An empty search string gives the whole tree; otherwise the procedure keeps the items
        /// whose text matches it.
        /// </summary>
        public List<TreeMenu> GetTreeMenu(string searchString)
        {
            List<TreeMenu> menus = new List<TreeMenu>();
            SqlCommand comm = new SqlCommand();
            comm.Connection = new SqlConnection(_dsn);
            try
            {
                // procedure not among the files: name after the siblings' pattern
                comm.CommandText = "[Menu_GetTreeMenu]";
                comm.CommandType = System.Data.CommandType.StoredProcedure;
                comm.Parameters.Add("@SearchString", System.Data.SqlDbType.NVarChar).Value = searchString ?? string.Empty;
                comm.Connection.Open();

                using (SqlDataReader dr = comm.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        TreeMenu menu = new TreeMenu();
                        menu.MenuItemId = Convert.ToInt32(dr["MenuItemId"].ToString());
                        menu.MenuItem = dr["MenuItem"].ToString();
                        menu.ParentId = Convert.ToInt32(dr["ParentId"].ToString());
                        menu.DisplaySequence = Convert.ToInt32(dr["DisplaySequence"].ToString());
                        menu.Navigation = dr["Navigation"].ToString();
                        menu.TabId = dr["TabId"] != DBNull.Value ? Convert.ToInt32(dr["TabId"]) : 0;
                        menu.SubTabId = dr["SubTabId"] != DBNull.Value ? Convert.ToInt32(dr["SubTabId"]) : 0;
                        menu.SubTabGroupId = dr["SubTabGroupId"] != DBNull.Value ? Convert.ToInt32(dr["SubTabGroupId"]) : 0;
                        menus.Add(menu);
                    }
                }
                return menus;
            }
            finally
            {
                if (comm.Connection.State == ConnectionState.Open) { comm.Connection.Close(); }
            }
        }

        /// <summary>
        /// The caller reads TabId, SubTabId and SubTabGroupId and must dispose the reader, which
        /// owns the connection.
        /// </summary>
        public IDataReader GetTreeMenuByID(int menuItemId)
        {
            SqlCommand cmd = new SqlCommand
            {
                Connection = new SqlConnection(_dsn),
                // procedure not among the files: name after the siblings' pattern
                CommandText = "[Menu_GetTreeMenuByID]",
                CommandType = CommandType.StoredProcedure,
            };
            cmd.Parameters.Add("@MenuItemId", SqlDbType.Int).Value = menuItemId;
            cmd.Connection.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }
    }
}
