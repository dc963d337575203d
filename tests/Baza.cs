using System;
using AKT3.DataBase;
using MySQLDriverCS;
using Xunit;

/// <summary>
/// Opens the one database connection that the database tests share; they run one after another in this collection.
/// </summary>
public sealed class Baza
{
    public Baza()
    {
        BazaDanych.Otworz(Environment.GetEnvironmentVariable("DB_CONNECTION")
            ?? "Server=/tmp/notariusz-db/mysqld.sock;Protocol=Unix;User ID=notariusz;Password=notariusz;Database=notariusz;Allow User Variables=true");
    }

    public static long Liczba(string sql)
    {
        using (MySQLDataReader reader = new MySQLCommand(sql, BazaDanych.Polaczenie).ExecuteReader())
        {
            reader.Read();
            return Convert.ToInt64(reader["id"].ToString());
        }
    }
}

[CollectionDefinition("Baza")]
public class BazaKolekcja : ICollectionFixture<Baza> { }
