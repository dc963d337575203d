/*
 * Checks that a cash document reloads through BasicData.KasaWydala.Create with the expected
 * document and client ids, both when saved with a client and when saved without one. The "Baza"
 * collection shares one connection and runs its tests one after another.
 */
using AKT3.DataBase;
using Xunit;

[Collection("Baza")]
public class KasaWydalaTests
{
    [Fact]
    public void SaveAndCreateWithClient()
    {
        OstatnieId last = new OstatnieId("id_dowodu");
        BazaDanych.Wykonaj(new AKT3.Classes.BasicData.KasaWydala().Save(last));
        long id = Baza.Liczba("SELECT " + last.Nazwa + " AS id");

        AKT3.Classes.BasicData.KasaWydala kasa = AKT3.Classes.BasicData.KasaWydala.Create(id);

        Assert.Equal(id, kasa.Dane.IdDowodu);
        // The client saved with the document is expected to be the newest row in klient_kasa. This
        // holds only while nothing else inserts clients in between.
        Assert.Equal(Baza.Liczba("SELECT MAX(id_klienta) AS id FROM klient_kasa"), kasa.Dane.IdKlienta);
        Assert.Equal(kasa.Dane.IdKlienta, kasa.Klient.IdKlienta);
        Assert.Null(kasa.Uslugodawca);
    }

    [Fact]
    public void CreateWithoutClient()
    {
        // This Save inserts a document row with no client.
        BazaDanych.Wykonaj(new AKT3.Classes.DataBase.KasaWydala().Save());
        long id = Baza.Liczba("SELECT LAST_INSERT_ID() AS id");

        AKT3.Classes.BasicData.KasaWydala kasa = AKT3.Classes.BasicData.KasaWydala.Create(id);

        // A missing client is expected to read as 0 in both the row data and the client object.
        Assert.Equal(0, kasa.Dane.IdKlienta);
        Assert.Equal(0, kasa.Klient.IdKlienta);
    }
}
