/*
 * Runs each job once against the single connection that BazaDanych holds, so Otworz must succeed
 * before any job runs. The jobs print a date and an amount in words, read the Zestawienia section
 * of zestawienia.xml beside the program, and save a cash document and read it back. The last job
 * inserts a kind, links it to act 1, and reads the link back.
 */
using System;
using System.IO;
using System.Xml;
using AKT3.Classes;
using AKT3.Classes.BasicData;
using AKT3.Classes.Configuration.Repertorium;
using AKT3.Classes.DataBase;
using AKT3.DataBase;
using MySQLDriverCS;

// The caller's part: open the connection from a setting, then call each job once.
BazaDanych.Otworz(Environment.GetEnvironmentVariable("DB_CONNECTION")
    ?? "Server=/tmp/notariusz-db/mysqld.sock;Protocol=Unix;User ID=notariusz;Password=notariusz;Database=notariusz;Allow User Variables=true");

Console.WriteLine(Utils.dateInWords(new DateTime(2024, 12, 13)));
Console.WriteLine(Utils.numberInWords(1234.56, true));
Console.WriteLine(Utils.numberInWords(1234.56, false));

XmlTextReader xml = new XmlTextReader(Path.Combine(AppContext.BaseDirectory, "zestawienia.xml"));
// ReadConfiguration expects the reader to stand on the section's start element, so this moves the
// reader there first.
xml.ReadToFollowing("Zestawienia");
Console.WriteLine(new Zestawienia().ReadConfiguration(xml));

OstatnieId last = new OstatnieId("id_dowodu");
BazaDanych.Wykonaj(new AKT3.Classes.BasicData.KasaWydala().Save(last));
// The session variable set by the saved queries exists only on the connection that ran them, so it
// must be read through the same BazaDanych connection.
AKT3.Classes.BasicData.KasaWydala kasa = AKT3.Classes.BasicData.KasaWydala.Create(Id("SELECT " + last.Nazwa + " AS id"));
Console.WriteLine("Dowód " + kasa.Dane.IdDowodu + ", klient " + kasa.Klient.IdKlienta);

MySQLCommand wstaw = new MySQLCommand("INSERT INTO rodzaj (numer, nazwa, status) VALUES (@numer, @nazwa, @status)", BazaDanych.Polaczenie);
wstaw.AddParameter("@numer", 5);
wstaw.AddParameter("@nazwa", "Umowa sprzedaży");
// The status is stored as the enum's number, which StatusRodzaju.Create casts back when the kind
// is read.
wstaw.AddParameter("@status", (int)StatusRodzaju.Typ.SPECJALNY);
wstaw.ExecuteNonQuery();
// LAST_INSERT_ID gives the id of the row this connection inserted last, here the kind from the
// insert above.
long idRodzaju = Id("SELECT LAST_INSERT_ID() AS id");
// Links the kind, as the superior one, to the act with id 1.
BazaDanych.Wykonaj(new Rodzaj(idRodzaju, 5, "Umowa sprzedaży", StatusRodzaju.Typ.SPECJALNY, true).Save(1));
// The join adds the link's czy_nadrzedny column to the kind's row. Czytaj binds @id, leaves the
// reader on the first row and throws when no row matches.
using (MySQLDataReader reader = BazaDanych.Czytaj("SELECT r.*, p.czy_nadrzedny FROM rodzaj r JOIN Powiazanie_czynnosc_rodzaj p"
    + " ON p.id_rodzaju = r.id_rodzaju WHERE p.id_rodzaju = @id", idRodzaju))
    Console.WriteLine(Rodzaj.Create(reader).ToString(true));

// Runs a query and returns the "id" column of its first row as a long.
static long Id(string sql)
{
    using (MySQLDataReader reader = new MySQLCommand(sql, BazaDanych.Polaczenie).ExecuteReader())
    {
        reader.Read();
        return Convert.ToInt64(reader["id"].ToString());
    }
}
