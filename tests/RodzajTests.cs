/*
 * Checks Rodzaj through the database: a kind is inserted, linked by Save and read back through the
 * join. It also checks the kind's rules for equality, null comparison, ordering, text and refusals
 * in Save.
 */
using System;
using AKT3.Classes.BasicData;
using AKT3.Classes.DataBase;
using AKT3.DataBase;
using MySQLDriverCS;
using Xunit;

[Collection("Baza")]
public class RodzajTests
{
    private static Rodzaj Czytaj(string sql, long id)
    {
        // The reader is disposed as soon as Create returns, so Create must copy everything it
        // needs from the current row.
        using (MySQLDataReader reader = BazaDanych.Czytaj(sql, id))
            return Rodzaj.Create(reader);
    }

    [Fact]
    public void SaveAndCreateThroughDatabase()
    {
        MySQLCommand wstaw = new MySQLCommand("INSERT INTO rodzaj (numer, nazwa, status) VALUES (@numer, @nazwa, @status)", BazaDanych.Polaczenie);
        wstaw.AddParameter("@numer", 5);
        wstaw.AddParameter("@nazwa", "Umowa sprzedaży");
        wstaw.AddParameter("@status", (int)StatusRodzaju.Typ.SPECJALNY);
        wstaw.ExecuteNonQuery();
        long id = Baza.Liczba("SELECT LAST_INSERT_ID() AS id");

        // The kind's own id is passed as the act id, so the query below can find the link by
        // p.id_czynnosci.
        BazaDanych.Wykonaj(new Rodzaj(id, 5, "Umowa sprzedaży", StatusRodzaju.Typ.SPECJALNY, true).Save(id));

        Rodzaj polaczony = Czytaj("SELECT r.*, p.czy_nadrzedny FROM rodzaj r JOIN Powiazanie_czynnosc_rodzaj p ON p.id_rodzaju = r.id_rodzaju WHERE p.id_czynnosci = @id", id);
        Assert.Equal(id, polaczony.IdRodzaju);
        // The number is written with two digits: 5 becomes "05 - Umowa sprzedaży".
        Assert.Equal("05 - Umowa sprzedaży", polaczony.ToString());
        Assert.Equal(StatusRodzaju.Typ.SPECJALNY, polaczony.Status);
        Assert.True(polaczony.CzyNadrzedny);

        // Without the joined czy_nadrzedny column, CzyNadrzedny is expected to be false.
        Assert.False(Czytaj("SELECT * FROM rodzaj WHERE id_rodzaju = @id", id).CzyNadrzedny);
    }

    [Fact]
    public void RulesOfRodzaj()
    {
        Rodzaj a = new Rodzaj(2, 5, "Umowa", StatusRodzaju.Typ.SPECJALNY, false);
        Rodzaj b = new Rodzaj(2, 12, "Testament", StatusRodzaju.Typ.SPECJALNY, false);
        Rodzaj c = new Rodzaj(1, 7, "Pełnomocnictwo", StatusRodzaju.Typ.SPECJALNY, false);

        // Equality goes by id alone: a and b both have id 2 but differ in number and name.
        Assert.True(a.Equals(b));
        Assert.False(new Rodzaj().Equals(new Rodzaj()));
        Assert.False(a.Equals("Umowa"));
        // The == and != operators are expected to handle null on either side.
        Rodzaj brak = null;
        Assert.True(brak == null);
        Assert.False(brak != null);
        Assert.True(a != null);

        Rodzaj[] rodzaje = { a, c };
        // Sorting goes by id, so c (id 1) comes before a (id 2).
        Array.Sort(rodzaje);
        Assert.Same(c, rodzaje[0]);
        Assert.Equal(0, a.CompareTo(b));

        Assert.Equal("05 - Umowa", a.ToString());
        Assert.Equal("12 - Testament", b.ToString());

        // Save is expected to throw for act id 0 and for a kind built by the default constructor.
        Assert.Throws<Exception>(() => a.Save(0));
        Assert.Throws<Exception>(() => new Rodzaj().Save(1));
    }
}
