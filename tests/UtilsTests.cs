/*
 * Checks the Polish wording of dates and of amounts, in money or plain-number form.
 */
using System;
using AKT3.Classes;
using Xunit;

public class UtilsTests
{
    [Fact]
    public void DateInWords()
    {
        Assert.Equal("Dnia trzynastego grudnia dwa tysiące dwudziestego czwartego roku", Utils.dateInWords(new DateTime(2024, 12, 13)));
        Assert.Equal("Dnia pierwszego stycznia czterotysięcznego roku", Utils.dateInWords(new DateTime(4000, 1, 1)));
        // Year 4000 is still written out, while year 5000 gives the error text, with its
        // surrounding spaces.
        Assert.Equal(" Błędna data! ", Utils.dateInWords(new DateTime(5000, 1, 1)));
    }

    [Fact]
    public void NumberInWords()
    {
        Assert.Equal("jeden milion dwieście trzydzieści cztery tysiące pięćset sześćdziesiąt siedem złotych i osiemdziesiąt dziewięć groszy",
            Utils.numberInWords(1234567.89, true));
        // The fraction is named by its digit count: 3.21 has two digits, so hundredths; 0.5 has
        // one, so tenths.
        Assert.Equal("trzy i dwadzieścia jeden setnych", Utils.numberInWords(3.21, false));
        Assert.Equal("zero i pięć dziesiątych", Utils.numberInWords(0.5, false));
        // A negative amount and 10^15 are both expected to give null.
        Assert.Null(Utils.numberInWords(-1, true));
        Assert.Null(Utils.numberInWords(1000000000000000, true));
    }
}
