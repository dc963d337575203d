/*
 * Writes Polish dates and non-negative numbers out in words for official documents, using word
 * tables that the static constructor fills once. dateInWords takes the day, month and year words
 * from the ordinal tables. It returns early for years that are whole thousands or whole hundreds.
 * numberInWords uses processNumber to split a value below 10^15 into five three-digit integer
 * groups and one group of thousandths. It writes each group with its gradation word, and writes
 * the fraction either as groszy or as tenths, hundredths or thousandths. In currency mode it puts
 * a currency word after almost every part, then calls removeBeforeLast to delete all but the final
 * one.
 */
using System;
using System.Text;
using System.Collections;

namespace AKT3.Classes
{
    /// <summary>
    /// Every member is static. The tables are written only in the static constructor and are only
    /// read after that, so no call leaves state behind for the next one.
    /// </summary>
    public class Utils
    {
        /*
         * Names of numbers and months, kept in hashtables and used
         * to write dates and amounts in words.
         */
        static Hashtable monthsDeclined = new Hashtable(12);
        /// <summary>
        /// Holds the keys 1-9 and 11-19 only. Day 10 and the other multiples of ten come from
        /// tensDeclined instead. dateInWords also reuses the teen entries for the last two digits
        /// of a year, looking them up as 10 + s.
        /// </summary>
        static Hashtable daysDeclined = new Hashtable(18);
        /// <summary>
        /// Cardinal forms 0-9. They are used for integer units, for the digit in front of a
        /// gradation word, and for the thousands count of a year (digits[2] gives "dwa tysiące").
        /// </summary>
        static Hashtable digits = new Hashtable(9);
        /// <summary>
        /// Holds only 1 and 2, the forms written in front of the fraction words (dwie setne, jedna
        /// tysięczna). For every other digit the code falls back to digits.
        /// </summary>
        static Hashtable digitsDecimal = new Hashtable(2);
        /// <summary>
        /// Keyed by the tens digit 1-9, not by the value, so day 20 is read as tensDeclined[2].
        /// </summary>
        static Hashtable tensDeclined = new Hashtable(9);
        /// <summary>
        /// Keys 1-9 are tens digits and keys 11-19 are teen values. Key 10 is absent, so teens are
        /// read as 10 * d + j. numberInWords also reads tens[p] with the tenths digit to write
        /// groszy, for example 0.5 gives "pięćdziesiąt groszy".
        /// </summary>
        static Hashtable tens = new Hashtable(9);
        /// <summary>
        /// Keys 1-3 select a grammatical form, not a count: 1 is the single form and 2 is the form
        /// for 2-4. dateInWords reads only keys 1 and 2.
        /// </summary>
        static Hashtable thousands = new Hashtable(3);
        /// <summary>
        /// Keyed by the whole year, so only the years 1000, 2000, 3000 and 4000 can be found.
        /// dateInWords rejects years above 4999 before it reads this table.
        /// </summary>
        static Hashtable thousandsDeclined = new Hashtable(3);
        /// <summary>
        /// The static constructor replaces this array. Rows 0-3 line up with the integer triplets
        /// 0-3 (bilion, miliard, milion, tysiąc). Rows 4-6 give the words for tenths, hundredths
        /// and thousandths.
        /// </summary>
        static String[][] grades = new String[7][];
        /// <summary>
        /// Keyed by the value 100-900, so every lookup multiplies the hundreds digit by 100.
        /// </summary>
        static Hashtable hundreds = new Hashtable(9);
        /// <summary>
        /// Keyed by the value 100-900, like hundreds. dateInWords reads it both with year % 1000
        /// and with the whole year when the year is below 1000.
        /// </summary>
        static Hashtable hundredsDeclined = new Hashtable(3);

        /// <summary>
        /// Runs once, before the first use of the class. Hashtable.Add throws on a duplicate key,
        /// which would make the type fail to initialise. Keys are boxed ints, so every lookup must
        /// pass an int, because a boxed long is not equal to a boxed int. A missing key reads as
        /// null, and string concatenation writes null as nothing.
        /// </summary>
        static Utils()
        {
            /*
             * Gradations: every row holds the word for a single one,
             * the word for 2-4 of them and the word for all others.
             */
            grades = new String[][] { new String[] { "bilion", "biliony", "bilionów" },
                                      new String[] { "miliard", "miliardy", "miliardów" },
                                      new String[] { "milion", "miliony", "milionów" },
                                      new String[] { "tysiąc", "tysiące", "tysięcy" },
                                      new String[] { "dziesiąta", "dziesiąte", "dziesiątych" },
                                      new String[] { "setna", "setne", "setnych" },
                                      new String[] { "tysięczna", "tysięczne", "tysięcznych" }
                                    };
            // thousands
            thousands.Add(1, "tysiąc");
            thousands.Add(2, "tysiące");
            thousands.Add(3, "tysięcy");
            // thousands declined
            thousandsDeclined.Add(1000, "tysięcznego");
            thousandsDeclined.Add(2000, "dwutysięcznego");
            thousandsDeclined.Add(3000, "trzytysięcznego");
            thousandsDeclined.Add(4000, "czterotysięcznego");
            // digits
            digits.Add(0, "zero");
            digits.Add(1, "jeden");
            digits.Add(2, "dwa");
            digits.Add(3, "trzy");
            digits.Add(4, "cztery");
            digits.Add(5, "pięć");
            digits.Add(6, "sześć");
            digits.Add(7, "siedem");
            digits.Add(8, "osiem");
            digits.Add(9, "dziewięć");
            // digits - Decimal
            digitsDecimal.Add(1, "jedna");
            digitsDecimal.Add(2, "dwie");
            // number of hundreds in declination
            hundredsDeclined.Add(100, "setnego");
            hundredsDeclined.Add(200, "dwusetnego");
            hundredsDeclined.Add(300, "trzysetnego");
            hundredsDeclined.Add(400, "czterechsetnego");
            hundredsDeclined.Add(500, "pięćsetnego");
            hundredsDeclined.Add(600, "sześćsetnego");
            hundredsDeclined.Add(700, "siedemsetnego");
            hundredsDeclined.Add(800, "osiemsetnego");
            hundredsDeclined.Add(900, "dziewięćsetnego");
            // number of hundreds
            hundreds.Add(100, "sto");
            hundreds.Add(200, "dwieście");
            hundreds.Add(300, "trzysta");
            hundreds.Add(400, "czterysta");
            hundreds.Add(500, "pięćset");
            hundreds.Add(600, "sześćset");
            hundreds.Add(700, "siedemset");
            hundreds.Add(800, "osiemset");
            hundreds.Add(900, "dziewięćset");
            // months
            monthsDeclined.Add(1, "stycznia");
            monthsDeclined.Add(2, "lutego");
            monthsDeclined.Add(3, "marca");
            monthsDeclined.Add(4, "kwietnia");
            monthsDeclined.Add(5, "maja");
            monthsDeclined.Add(6, "czerwca");
            monthsDeclined.Add(7, "lipca");
            monthsDeclined.Add(8, "sierpnia");
            monthsDeclined.Add(9, "września");
            monthsDeclined.Add(10, "października");
            monthsDeclined.Add(11, "listopada");
            monthsDeclined.Add(12, "grudnia");
            // numbers of tens in declination
            tensDeclined.Add(1, "dziesiątego");
            tensDeclined.Add(2, "dwudziestego");
            tensDeclined.Add(3, "trzydziestego");
            tensDeclined.Add(4, "czterdziestego");
            tensDeclined.Add(5, "pięćdziesiątego");
            tensDeclined.Add(6, "sześćdziesiątego");
            tensDeclined.Add(7, "siedemdziesiątego");
            tensDeclined.Add(8, "osiemdziesiątego");
            tensDeclined.Add(9, "dziewięćdziesiątego");
            // numbers of tens
            tens.Add(1, "dziesięć");
            tens.Add(2, "dwadzieścia");
            tens.Add(3, "trzydzieści");
            tens.Add(4, "czterdzieści");
            tens.Add(5, "pięćdziesiąt");
            tens.Add(6, "sześćdziesiąt");
            tens.Add(7, "siedemdziesiąt");
            tens.Add(8, "osiemdziesiąt");
            tens.Add(9, "dziewięćdziesiąt");
            // Teen values are stored next to the tens digits. The two key ranges don't collide,
            // because no tens digit is larger than 9 and no teen key is smaller than 11.
            tens.Add(11, "jedenaście");
            tens.Add(12, "dwanaście");
            tens.Add(13, "trzynaście");
            tens.Add(14, "czternaście");
            tens.Add(15, "piętnaście");
            tens.Add(16, "szesnaście");
            tens.Add(17, "siedemnaście");
            tens.Add(18, "osiemnaście");
            tens.Add(19, "dziewiętnaście");

            // numbers of days in declination
            daysDeclined.Add(1, "pierwszego");
            daysDeclined.Add(2, "drugiego");
            daysDeclined.Add(3, "trzeciego");
            daysDeclined.Add(4, "czwartego");
            daysDeclined.Add(5, "piątego");
            daysDeclined.Add(6, "szóstego");
            daysDeclined.Add(7, "siódmego");
            daysDeclined.Add(8, "ósmego");
            daysDeclined.Add(9, "dziewiątego");
            // Teen ordinals sit at 11-19, so days 11-19 are read directly and year endings 11-19
            // are read as 10 + s.
            daysDeclined.Add(11, "jedenastego");
            daysDeclined.Add(12, "dwunastego");
            daysDeclined.Add(13, "trzynastego");
            daysDeclined.Add(14, "czternastego");
            daysDeclined.Add(15, "piętnastego");
            daysDeclined.Add(16, "szesnastego");
            daysDeclined.Add(17, "siedemnastego");
            daysDeclined.Add(18, "osiemnastego");
            daysDeclined.Add(19, "dziewiętnastego");
        }

        /// <summary>
        /// Convert date to words for official documents.
        /// </summary>
        /// <param name="date">Date to convert</param>
        /// <returns>Declined date (string)</returns>
        public static String dateInWords(DateTime date)
        {
            // The year range is limited by the tables. thousandsDeclined only has 1000 to 4000,
            // and digits only goes up to 4 thousand in year words.
            if(date.Year > 4999 || date.Year <= 0)
            {
                // Out-of-range years give this fixed text, not an exception or null.
                return " Błędna data! ";
            }

            // what to return
            String dateWords = "Dnia ";

            // Covers days 1-9 and 11-19, the keys daysDeclined holds. Day 15 gives "piętnastego".
            if (date.Day >= 1 && date.Day < 20 && date.Day % 10 != 0)
            {
                dateWords += daysDeclined[date.Day];
            }
            else if (date.Day % 10 == 0)
            {
                // Covers days 10, 20 and 30, which map to tensDeclined[1], [2] and [3].
                dateWords += tensDeclined[date.Day / 10];
            }
            else
            {
                // days 21-29 and 31
                dateWords += tensDeclined[date.Day / 10].ToString() + " " + daysDeclined[date.Day % 10].ToString();
            }

            // DateTime.Month is 1-12, which matches the keys of monthsDeclined.
            dateWords += " " + monthsDeclined[date.Month];

            // decission about the length of thousands in year

            // exactly thousands
            if(date.Year >= 1000 && (date.Year % 1000 == 0))
            {
                // A whole-thousand year is one ordinal word, for example 2000 gives
                // "dwutysięcznego roku".
                dateWords = dateWords + " " + thousandsDeclined[date.Year] + " roku";
                return dateWords;
            }

            // hundreds above one thousand
            if(date.Year > 1000 && (date.Year % 100 == 0 && (date.Year/100) > ((date.Year/1000) * 10)))
            {
                // The condition above, Year/100 > (Year/1000)*10, means the hundreds digit is
                // nonzero. For 1900, 19 > 10 holds. For 2000 it would fail, but whole thousands
                // have already returned. Years 1001-1999 take "tysiąc" with no count, so 1900
                // gives "tysiąc dziewięćsetnego roku".
                if (date.Year > 1000 && date.Year < 2000)
                {
                    dateWords = dateWords + " " + thousands[1] + " " + hundredsDeclined[date.Year % 1000] + " roku";
                    return dateWords;
                }
                else
                {
                    // For 2300 this writes "dwa tysiące trzysetnego roku". thousands[2] is the
                    // form for counts 2-4, and only those counts reach this line.
                    dateWords = dateWords + " " + digits[date.Year / 1000] + " " + thousands[2] + " "
                        + hundredsDeclined[date.Year % 1000] + " roku";
                    return dateWords;
                }
            }

            // hundreds below one thousand
            if (date.Year < 1000 && (date.Year % 100 == 0))
            {
                // Years 100-900 that are whole hundreds are one ordinal word, for example 500
                // gives "pięćsetnego roku".
                dateWords = dateWords + " " + hundredsDeclined[date.Year] + " roku";
                return dateWords;
            }

            // Every other year is built as a cardinal prefix for the thousands and hundreds,
            // followed by an ordinal ending for the tens and units.
            if(date.Year >= 1000 && date.Year < 2000)
            {
                dateWords = dateWords + " " + thousands[1];
            }

            if (date.Year >= 2000)
            {
                // 2024 gives "dwa tysiące" here.
                dateWords = dateWords + " " + digits[date.Year / 1000] + " " + thousands[2];
            }

            // Checking > 100 is enough, because any year whose last three digits are exactly 100
            // has already returned as a whole hundred. 1150 gives "tysiąc sto" here.
            if(date.Year % 1000 > 100)
            {
                dateWords = dateWords + " " + hundreds[((date.Year % 1000/100) * 100)];
            }

            // decission about the length of tens and single numbers in year
            int rest = (date.Year % 1000);
            // rest2 is the last two digits of the year; d is its tens digit and s its units digit.
            int rest2 = rest % 100;
            int d = rest2 / 10;
            int s = rest2 % 10;
            
            // teens
            if(d == 1 && s > 0)
            {
                // Teens are a single ordinal, for example 2013 gives "dwa tysiące trzynastego
                // roku". Returning here skips the separate tens and units words.
                dateWords = dateWords + " " + daysDeclined[10 + s] + " roku";
                return dateWords;
            }

            // d
            if(d > 0)
            {
                // When d is 1 and s is 0, this writes "dziesiątego", so 2010 gives "dwa tysiące
                // dziesiątego roku".
                dateWords = dateWords + " " + tensDeclined[d];
            }

            // s
            if (s > 0)
            {
                // 2024 ends with "dwudziestego czwartego". A year with no thousands, such as 5,
                // gives just "piątego roku".
                dateWords = dateWords + " " + daysDeclined[s];
            }

            // Traced in full, 15 March 2024 gives "Dnia piętnastego marca dwa tysiące dwudziestego
            // czwartego roku".
            dateWords += " roku";
            return dateWords;
        }


        /*
         * Splits a number below one thousand into its digits:
         * array[0] gets the hundreds, array[1] the tens, array[2] the units.
         */
        private static void processNumber(int[] array, int number)
        {
            // Expects three slots. 472 gives [4, 7, 2]. numberInWords only passes values 0-999, so
            // each slot holds one digit.
            int size = array.Length;
            long rank = 100;
            for(int i = 0; i < size; i++)
            {
                // retrieve the first digit of the number
                array[i] = (int)(number / rank);
                // after the first digit is abstracted, remove its reference
                number = (int)(number % rank);
                // divide by 10, so we'll get new digit
                rank /= 10;
            }
        }
        
        /*
        * Remove every currency word but the last one
        * from number in words
        */
        private static String removeBeforeLast(String numberWords)
        {
            // positions of the first currency word of each form
            int indexZloty1z = numberWords.IndexOf("złoty ");
            // "złoty " is searched with its trailing space so that it does not match the start of
            // "złotych". "złote" and "złotych" never match each other.
            int indexZloty2z = numberWords.IndexOf("złote");
            int indexZloty3z = numberWords.IndexOf("złotych");
            // positions of the following currency words
            int indexZloty1 = numberWords.IndexOf("złoty ");
            // These start with the same values as the first-found positions. The loop overwrites
            // them before it reads them.
            int indexZloty2 = numberWords.IndexOf("złote");
            int indexZloty3 = numberWords.IndexOf("złotych");

            // Each pass removes at most one word: the first occurrence of one form, and only if
            // some currency word of any form follows it. The singular form is tried first, then
            // "złote", then "złotych". The loop stops once a single currency word is left.
            // numberInWords always supplies at least one such word after position 0.
            do
            {
                bool removed = false;

                /* singular */
                if (indexZloty1z > 0)
                {
                    // find it again
                    indexZloty1 = numberWords.IndexOf("złoty ", indexZloty1z + 1);
                    if(indexZloty1 > 0)
                    {
                        // Removes six characters, the word and its space. The branches below
                        // remove five and leave the space behind. The caller's regex later
                        // collapses the extra spaces.
                        numberWords = numberWords.Remove(indexZloty1z, 6);
                        removed = true;
                    }
                    else
                    {
                        indexZloty2 = numberWords.IndexOf("złote", indexZloty1z + 1);
                        if (indexZloty2 > 0)
                        {
                            numberWords = numberWords.Remove(indexZloty1z, 5);
                            removed = true;
                        }
                        else
                        {
                            indexZloty3 = numberWords.IndexOf("złotych", indexZloty1z + 1);
                            if(indexZloty3 > 0)
                            {
                                numberWords = numberWords.Remove(indexZloty1z, 5);
                                removed = true;
                            }
                        }
                    }
                }

                /* pluar */
                if(!removed && indexZloty2z > 0)
                {
                    // find it again
                    indexZloty2 = numberWords.IndexOf("złote", indexZloty2z + 1);
                    if(indexZloty2 > 0)
                    {
                        numberWords = numberWords.Remove(indexZloty2z, 5);
                        removed = true;
                    }
                    else
                    {
                        indexZloty1 = numberWords.IndexOf("złoty ", indexZloty2z + 1);
                        if(indexZloty1 > 0)
                        {
                            numberWords = numberWords.Remove(indexZloty2z, 5);
                            removed = true;
                        }
                        else
                        {
                            indexZloty3 = numberWords.IndexOf("złotych", indexZloty2z + 1);
                            if(indexZloty3 > 0)
                            {
                                numberWords = numberWords.Remove(indexZloty2z, 5);
                                removed = true;
                            }
                        }
                    }
                }

                // plural
                if (!removed && indexZloty3z > 0)
                {
                    // find it again
                    indexZloty3 = numberWords.IndexOf("złotych", indexZloty3z + 1);
                    if (indexZloty3 > 0)
                    {
                        // Seven characters is the whole word "złotych".
                        numberWords = numberWords.Remove(indexZloty3z, 7);
                    }
                    else
                    {
                        /* else if not found it might be the other kind */
                        indexZloty1 = numberWords.IndexOf("złoty ", indexZloty3z + 1);
                        if (indexZloty1 > 0)
                        {
                            numberWords = numberWords.Remove(indexZloty3z, 7);
                        }
                        else
                        {
                            indexZloty2 = numberWords.IndexOf("złote", indexZloty3z + 1);
                            if (indexZloty2 > 0)
                            {
                                numberWords = numberWords.Remove(indexZloty3z, 7);
                            }
                        }
                    }
                }
                // look again for the remaining currency words
                indexZloty1z = numberWords.IndexOf("złoty ");
                // The search runs again because the removal shifted every later position. The loop
                // condition is checked against these new positions.
                indexZloty2z = numberWords.IndexOf("złote");
                indexZloty3z = numberWords.IndexOf("złotych");

            } while (!((indexZloty1z == -1 &&
                        indexZloty2z == -1 && indexZloty3z > 0 &&
                        numberWords.IndexOf("złotych", indexZloty3z + 1) == -1) ||

                    (indexZloty2z == -1 &&
                        indexZloty3z == -1 && indexZloty1z > 0 &&
                        numberWords.IndexOf("złoty ", indexZloty1z + 1) == -1) ||

                    (indexZloty1z == -1 &&
                        indexZloty3z == -1 && indexZloty2z > 0 &&
                        numberWords.IndexOf("złote", indexZloty2z + 1) == -1)));
  
                        // " jeden  złotych tysiąc złotych  dwieście  złotych  trzydzieści  złotych
                        // cztery  złote  i zero groszy" becomes text in which only the final
                        // "złote" is left.
                        return numberWords;
        }

        /// <summary>
        /// Converts big numbers to words.
        /// </summary>
        /// <param name="number">Will be converted to a decimal number</param>
        /// <param name="currency">Was the number written in gradations of currency, if true</param>
        /// <returns>Number in words, or null when it is negative or too big</returns>
        public static String numberInWords(double number, bool currency)
        {
            // The triplet split works on this decimal copy. The double is still used for the range
            // checks and for the singular test of the currency word.
            decimal input = new decimal(number);

            // Zero returns a fixed text before any splitting.
            if (number == 0 && !currency)
            {
                return "zero";
            }

            if (number == 0 && currency)
            {
                return "zero złotych i zero groszy";
            }

            if (number < 0)
            {
                return null;
            }

            // Below 10^15, the top triplet (bilion, 10^12) gets a quotient under 1000, so it fits
            // into three digits.
            if (number >= 1000000000000000.00)
            {
                return null;
            }

            StringBuilder result = new StringBuilder();

            /*
             * The number is split into triplets of digits: billions, milliards,
             * millions, thousands, units and thousandths of the fraction.
             * Every triplet holds the hundreds, the tens and the units.
             */
            int[][] triplets = { new int[]{0,0,0},
                                new int[]{0,0,0},
                                new int[]{0,0,0},
                                new int[]{0,0,0},
                                new int[]{0,0,0},
                                new int[]{0,0,0}};

            // The divisor steps through 10^12, 10^9, 10^6, 10^3, 1 and 0.001. The last step turns
            // the fraction into thousandths.
            decimal divisor = new decimal(1000000000000);

            for (int index = 0; index < 6; index++)
            {
                // The int cast truncates. 1234.5 gives triplets[3] = [0,0,1], triplets[4] =
                // [2,3,4] and triplets[5] = [5,0,0]. Digits beyond the third decimal place are
                // dropped.
                if ((int)(input / divisor) > 0)
                {
                    processNumber(triplets[index], (int)(input / divisor));
                    // The remainder is only taken when the quotient is nonzero, because with a
                    // zero quotient it would equal input anyway.
                    input = decimal.Remainder(input, divisor);
                }

                // Decimal division gives exactly 0.001 on the last step.
                divisor = divisor / 1000;
            }

            bool hasFraction = false;
            bool evenZloty = true;

            // Only the five integer triplets count here. A value below one, such as 0.5, still
            // counts as even złoty and gets "zero złotych", or "zero" in the plain form, in front.
            for (int i = 0; i < ((triplets.Length) - 1); i++)
            {
                if (triplets[i][0] > 0 || triplets[i][1] > 0 || triplets[i][2] > 0)
                {
                    evenZloty = false;
                }
            }

            if (evenZloty)
            {
                if (currency)
                {
                    result.Append("zero złotych ");
                }
                else
                {
                    result.Append("zero ");
                }
            }

            // hasFraction picks between writing the last triplet after
            // " i " and adding " i zero groszy" at the end.
            if(triplets[5][0] > 0 || triplets[5][1] > 0 || triplets[5][2] > 0)
            {
                hasFraction = true;
            }

            // Triplets 0-4 write integer words. Triplet 5 writes the fraction after " i ". In
            // plain mode, 0.5 becomes "zero i pięć dziesiątych".
            for (int index = 0; index < 6; index++)
            {
                int p = triplets[index][0];
                int d = triplets[index][1];
                int j = triplets[index][2];

                // In the fraction triplet, p holds tenths, d hundredths and j thousandths. In
                // currency mode, p and d are the tens and units of groszy. The branch below is
                // chosen by which of the three digits are nonzero.
                if (index == 5)
                {
                    if (hasFraction)
                    {
                        result.Append(" i ");
                        // This handles a fraction of thousandths only. 0.001 gives "jedna
                        // tysięczna", 0.003 gives "trzy tysięczne" and 0.007 gives "siedem
                        // tysięcznych". The break statements below leave the for loop, which is
                        // already on its last pass.
                        if ((p == 0 && d == 0))
                        {
                            switch (j)
                            {
                                case 1:
                                    result.Append(digitsDecimal[j] + " " + grades[6][0]);
                                    break;
                                case 2:
                                    result.Append(digitsDecimal[j] + " " + grades[6][1]);
                                    break;
                            }
                            
                            if (j == 3 || j == 4)
                            {
                                result.Append(digits[j] + " " + grades[6][1]); break;
                            }
                            else if (j > 4 && j <= 9)
                            {
                                result.Append(digits[j] + " " + grades[6][2]); break;
                            }
                        }
                        // All three digits are read as one count of thousandths, in both modes.
                        // 0.123 gives "sto dwadzieścia trzy tysięczne".
                        if ((p >= 1 && p <= 9) && (j >= 1 && j <= 9))
                        {
                            result.Append(" " + hundreds[p * 100]);
                            if (j >= 1 && j <= 9 && d > 1)
                            {
                                if (j == 2)
                                {
                                    result.Append(" " + tens[d] + " " + digitsDecimal[j] + " " + grades[6][1]);
                                }
                                else
                                {
                                    result.Append(" " + tens[d] + " " + digits[j]);
                                    if (j == 3 || j == 4)
                                    {
                                        result.Append(" " + grades[6][1]);
                                    }
                                    else
                                    {
                                        result.Append(" " + grades[6][2]);
                                    }
                                }
                            }
                            else if (j >= 1 && j <= 9 && d == 0)
                            {
                                // With no tens digit, 0.105 gives "sto pięć tysięcznych".
                                if (j == 2)
                                {
                                    result.Append(" " + digitsDecimal[j] + " " + grades[6][1]);
                                }
                                else
                                {
                                    result.Append(" " + digits[j]);
                                    if (j == 3 || j == 4)
                                    {
                                        result.Append(" " + grades[6][1]);
                                    }
                                    else
                                    {
                                        result.Append(" " + grades[6][2]);
                                    }
                                }
                            }
                            else if (j >= 1 && j <= 9 && d == 1)
                            {
                                // With a teen ending, 0.115 gives "sto piętnaście tysięcznych".
                                result.Append(" " + tens[(d * 10) + j] + " " + grades[6][2]);
                            }
                        }
                        else if (p == 0 && (j >= 1 && j <= 9) && (d >= 1 && j <= 9))
                        {
                            // With no tenths digit, 0.025 gives "dwadzieścia pięć tysięcznych" and
                            // 0.012 gives "dwanaście tysięcznych".
                            if ((j >= 1 && j <= 9) && d > 1)
                            {
                                if (j == 2)
                                {
                                    result.Append(" " + tens[d] + " " + digitsDecimal[j] + " " + grades[6][1]);
                                }
                                else
                                {
                                    result.Append(" " + tens[d] + " " + digits[j]);
                                    if (j == 3 || j == 4)
                                    {
                                        result.Append(" " + grades[6][1]);
                                    }
                                    else
                                    {
                                        result.Append(" " + grades[6][2]);
                                    }
                                }
                            }
                            else if (j >= 1 && j <= 9 && d == 1)
                            {
                                result.Append(" " + tens[(d * 10) + j] + " " + grades[6][2]);
                            }
                        }
                        else if (j == 0 && p == 0)
                        {
                            // This handles a fraction of hundredths only. In currency mode 0.05
                            // gives "pięć groszy" and 0.01 gives "jeden grosz". In plain mode they
                            // give "pięć setnych" and "jedna setna".
                            switch (d)
                            {
                                case 1:
                                    if (currency)
                                    {
                                        result.Append(digits[d] + " grosz");
                                    }
                                    else
                                    {
                                        result.Append(digitsDecimal[d] + " " + grades[5][0]);
                                    }
                                    break;
                                case 2:
                                    if (currency)
                                    {
                                        result.Append(digits[d] + " grosze");
                                    }
                                    else
                                    {
                                        result.Append(digitsDecimal[d] + " " + grades[5][1]);
                                    }
                                    break;
                            }

                            if (d == 3 || d == 4)
                            {
                                if (currency)
                                {
                                    result.Append(digits[d] + " grosze");
                                }
                                else
                                {
                                    result.Append(digits[d] + " " + grades[5][1]);
                                }
                            }
                            else if (d > 4 && d <= 9)
                            {
                                if (currency)
                                {
                                    result.Append(digits[d] + " groszy");
                                }
                                else
                                {
                                    result.Append(digits[d] + " " + grades[5][2]);
                                }
                            }
                        }
                        else if ((p >= 1 && p <= 9) && (d >= 1 && d <= 9))
                        {
                            // A tenths digit of 1 forms a teen, so 0.15 gives "piętnaście groszy",
                            // or "piętnaście setnych" in plain mode.
                            if (p == 1 && (d >= 1 && d <= 9))
                            {
                                result.Append(" " + tens[(p * 10) + d]);
                                if (currency)
                                {
                                    result.Append(" groszy");
                                }
                                else
                                {
                                    result.Append(" " + grades[5][2]);
                                }
                            }
                            else if (p > 1 && (d >= 1 && d <= 9))
                            {
                                // In plain mode 0.22 gives "dwadzieścia dwie setne". In currency
                                // mode it gives "dwadzieścia dwa grosze". 0.21 takes the many
                                // form, "dwadzieścia jeden groszy".
                                if (d == 2 && (!currency))
                                {
                                    result.Append(" " + tens[p] + " " + digitsDecimal[d]);
                                }
                                else
                                {
                                    result.Append(" " + tens[p] + " " + digits[d]);
                                }

                                if (currency)
                                {
                                    if (d == 1 || d >= 5)
                                    {
                                        result.Append(" groszy");
                                    }
                                    else
                                    {
                                        result.Append(" grosze");
                                    }
                                }
                                else
                                {
                                    if (d == 1 || d >= 5)
                                    {
                                        result.Append(" " + grades[5][2]);
                                    }
                                    else
                                    {
                                        result.Append(" " + grades[5][1]);
                                    }
                                }
                            }
                        }
                        else if (j == 0 && d == 0)
                        {
                            // This handles a fraction of tenths only. Currency mode counts groszy
                            // through tens[p], so 0.5 gives "pięćdziesiąt groszy". Plain mode
                            // gives "pięć dziesiątych", and 0.1 gives "jedna dziesiąta".
                            switch (p)
                            {
                                case 1:
                                    if (currency)
                                    {
                                        result.Append(tens[p] + " groszy");
                                    }
                                    else
                                    {
                                        result.Append(digitsDecimal[p] + " " + grades[4][0]);
                                    }
                                    break;
                                case 2:
                                    if (currency)
                                    {
                                        result.Append(tens[p] + " groszy");
                                    }
                                    else
                                    {
                                        result.Append(digitsDecimal[p] + " " + grades[4][1]);
                                    }
                                    break;
                            }
                            if (p == 3 || p == 4)
                            {
                                if (currency)
                                {
                                    result.Append(tens[p] + " groszy");
                                }
                                else
                                {
                                    result.Append(digits[p] + " " + grades[4][1]);
                                }
                            }
                            else if (p > 4 && p <= 9)
                            {
                                if (currency)
                                {
                                    result.Append(tens[p] + " groszy");
                                }
                                else
                                {
                                    result.Append(digits[p] + " " + grades[4][2]);
                                }
                            }
                        }
                    }
                    // Skips the integer words and gradation words, which apply only to triplets
                    // 0-4.
                    continue;
                }

                // In currency mode a currency word follows almost every part. removeBeforeLast
                // later keeps only the word written after the last nonzero part, so that word
                // decides the form.
                if (p > 0)
                {
                    result.Append(" " + hundreds[p * 100] + " ");
                    if(currency)
                    {
                        result.Append(" złotych ");
                    }
                }

                // Teens 11-19 come from tens[10 * d + j]. Ten itself has j = 0, takes the else
                // path and is written as tens[1], "dziesięć".
                if (d == 1 && (j > 0 && j <= 9))
                {
                    result.Append(" " + tens[10 * d + j] + " ");
                    if (currency)
                    {
                        result.Append(" złotych ");
                    }
                }
                else
                {
                    if (d > 0)
                    {
                        result.Append(" " + tens[d] + " ");
                        if (currency)
                        {
                            result.Append(" złotych ");
                        }
                    }
                    if (j > 0 && j < 10)
                    {
                        result.Append(" " + digits[j] + " ");
                        
                        if (currency)
                        {
                            if (j == 1)
                            {
                                // This tests the whole number, not the triplet. An amount of 1 or
                                // 1.5 keeps "złoty", while 1001 ends in "złotych".
                                if (number > 2)
                                {
                                    result.Append(" złotych ");
                                }
                                else
                                {
                                    result.Append(" złoty ");
                                }
                            }
                            if ((j >= 2 && j <= 4))
                            {
                                result.Append(" złote ");
                            }
                            if ((j >= 5 && j <= 9))
                            {
                                result.Append(" złotych ");
                            }
                        }
                    }
                }

                // Gradation words apply only to triplets 0-3, and the grades row equals the
                // triplet index. 1000 gives "jeden tysiąc", 22000 gives "dwadzieścia dwa tysiące",
                // and 5000 and 12000 give "tysięcy".
                if (index < 4)
                {
                    if (!(j == 0 && d == 0 && p == 0))
                    {
                        if (j == 1 && d == 0 && p == 0)
                        {
                            result.Append(grades[index][0]);
                            if (currency)
                            {
                                result.Append(" złotych ");
                            }
                        }
                        else if (j >= 2 && j <= 4 && d != 1)
                        {
                            result.Append(grades[index][1]);
                            if (currency)
                            {
                                result.Append(" złotych ");
                            }
                        }
                        else
                        {
                            result.Append(grades[index][2]);
                            if (currency)
                            {
                                result.Append(" złotych ");
                            }
                        }
                    }
                }
            }

            // no fraction - finish output with zero groszy
            if (!hasFraction)
            {
                // Whole amounts in currency mode still get a groszy part. The plain form gets
                // nothing added.
                if (currency)
                {
                    result.Append(" i zero groszy"); 
                }
            }

            if (currency)
            {
                // For 1234 in currency mode, the repeated currency words collapse to "jeden tysiąc
                // dwieście trzydzieści cztery złote i zero groszy".
                result = new StringBuilder(removeBeforeLast(result.ToString()));
            }

            // The pieces are joined with spaces on both sides, which leaves runs of spaces and
            // trailing spaces. Every run is reduced to one space.
            return System.Text.RegularExpressions.Regex.Replace(result.ToString(), " {2,}", " ").Trim();
        }
    }
}
