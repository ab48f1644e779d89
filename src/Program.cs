/*
 * Prompts for SQL Server connection details, then rewrites the XmlInterface column of every
 * VendorType row through PMContext. Each row's XML is cleared and is put back only when Interface
 * then reads null. Either way the column is flagged as modified, and one SaveChanges call at the
 * end writes all the rows together.
 */
using System;
using ProductionMap.Context;

namespace RepalceInterfaceXML
{
    internal class Program
    {
        private static void Main(string[] args)
        {
            Console.WriteLine("Enter Database Server:");
            string dbServer = Console.ReadLine();
            Console.WriteLine("Enter Database name:");
            string dbName = Console.ReadLine();
            Console.WriteLine("Enter user name:");
            string userName = Console.ReadLine();
            Console.WriteLine("Enter password:");
            string pass = Console.ReadLine();

            // MultipleActiveResultSets lets further commands run while the foreach below still
            // holds the VendorTypes reader open.
            string connstr = string.Format("Data Source={0};Initial Catalog={1};Persist Security Info=True;MultipleActiveResultSets=True;User ID={2};Password={3}", dbServer, dbName, userName, pass);
            try
            {
                using (var ctx = new PMContext(connstr))
                {
                    foreach (var item in ctx.VendorTypes)
                    {
                        string tmp = item.XmlInterface;
                        try
                        {
                            // Interface is read with XmlInterface already null; when it yields
                            // null, the saved original text is restored.
                            item.XmlInterface = null;
                            if (item.Interface == null)
                            {
                                item.XmlInterface = tmp;
                            }
                            // Forcing the flag makes SaveChanges write the column even when the
                            // restored value equals the one that was loaded.
                            ctx.Entry(item).Property("XmlInterface").IsModified = true;
                            Console.WriteLine("XML data of VendorType '{0}' has been successfully replaced.\n", item.VendorName);
                        }
                        catch (Exception exp)
                        {
                            // A failure on one row restores its XML, and the loop goes on to the
                            // next row.
                            item.XmlInterface = tmp;
                            Console.WriteLine("Exception has been thrown while XML data of VendorType '{0}' has replaced.", item.VendorName);
                            Console.WriteLine("Exception Message: {0}", exp.Message);
                        }
                    }
                    // A failure here falls through to the outer catch.
                    int res = ctx.SaveChanges();
                    Console.WriteLine("Changes: " + res);
                }
            }
            catch (Exception exp)
            {
                Console.WriteLine("Exception has been thrown while trying to connect the Database.");
                Console.WriteLine("Exception Message: {0}", exp.Message);
                Console.WriteLine("Connection-String: {0}", connstr);
            }
            // Keeps the console open until Enter is pressed.
            Console.ReadLine();
        }
    }
}
