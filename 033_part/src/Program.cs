/*
 * Prints each CompanyName from the Customers table by streaming rows through a data reader, then
 * waits for Enter.
 */
using System;
using System.Data.SqlClient;

class DataReaderDemo
{
  static void Main()
  {
  SqlConnection  dbcon=new SqlConnection();
  dbcon.ConnectionString=@"Data Source=.\SQLEXPRESS;AttachDbFilename=E:\Data\NORTHWND.MDF;Integrated Security=True;User Instance=True";
SqlCommand dbcom = new SqlCommand("SELECT CompanyName FROM Customers", dbcon);
//mention sql command textand connection at creater
dbcon.Open();
SqlDataReader DataReader=dbcom.ExecuteReader();
// Read moves to the next row and returns false after the last one, so an empty table prints
// nothing.
while (DataReader.Read())
{
    Console.WriteLine (DataReader["CompanyName"]);

}
DataReader.Close();
dbcon.Close();
Console.ReadLine();                                   
  }
}
