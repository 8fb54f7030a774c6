/*
 * Loads day records from a text file, one NapiMunka per line, into the shared Data.adatok list.
 * Main then runs tasks 4 through 8 in order, and each task reads that list. AdatFeltolt must run
 * first, because every task indexes or iterates the list it fills. Tasks print to the console,
 * except task 8, which writes bevetel.txt. Task 6 reads a day number from the console and keeps
 * prompting until it gets one from 1 to 40.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace ConsoleApp1
{
    class Program
    {
        public static void AdatFeltolt()
        {
            // The path is relative to the working directory, one level up. A missing file throws
            // and ends the program before any task runs.
            FileStream fs = new FileStream(@"../diszek.txt", FileMode.Open, FileAccess.Read);
            StreamReader sr = new StreamReader(fs);
            string sor = sr.ReadLine();
            while(sor != null)
            {
                // Every line read becomes one record, in file order, so list position i holds the
                // file's line i+1.
                NapiMunka munka = new NapiMunka(sor);
                Data.adatok.Add(munka);
                sor = sr.ReadLine();
            }
            sr.Close();
            fs.Close();
        }
        public static void Feladat4()
        {
            Console.WriteLine($"4.feladat: Összesen {NapiMunka.KeszultDb} darab dísz készült");
        }
        /// <summary>
        /// Returns true at the first record whose three made counts are all zero. An empty list
        /// gives false.
        /// </summary>
        public static bool NemKeszultDisz()
        {
            foreach(NapiMunka munka in Data.adatok)
            {
                if (munka.AngyalkaKesz == 0 && munka.FenyofaKesz == 0 && munka.HarangKesz == 0)
                {
                    return true;
                }
            }
            return false;
        }
        public static void Feladat5()
        {
            
            if(NemKeszultDisz())
            {
                Console.WriteLine("5.feladat: Volt olyan nap amikor egyetlen dísz sem készült.");
            }
            else
            {
                Console.WriteLine("5.feladat: Nem volt olyan nap amikor egyetlen dísz sem készült.");
            }
        }
        /// <summary>
        /// Non-numeric input returns 0, which lies outside 1 to 40, so ValidBeker prompts again.
        /// </summary>
        public static int Beker()
        {
            Console.Write("Adja meg a keresett napot [1 ... 40]: ");
            string input = Console.ReadLine();
            int n;
            if (!int.TryParse(input, out n))
            {
                return 0;
            }
            return n;
        }
        public static int ValidBeker()
        {
            while (true)
            {
                int n = Beker();
                // Accepts only 1 to 40. For example, 41 or 0 loops back to a new prompt.
                if (n < 41 && n > 0)
                {
                    return n;
                }
            }
        }
        public static void Feladat6()
        {
            Console.WriteLine("6.feladat:");
            int napszam = ValidBeker();
            int harangKeszlet = 0;
            int angyalkaKeszlet = 0;
            int fenyoKeszlet = 0;
            // Covers days 1 to napszam through indexes 0 to napszam-1. If the file holds fewer
            // records than napszam, the indexing throws.
            for(int i = 0; i < napszam; i++)
            {
                angyalkaKeszlet = angyalkaKeszlet + Data.adatok[i].AngyalkaKesz + Data.adatok[i].AngyalkaEladott; // feltételeztem hogy az adatokban a ténylegesen eladott és kifizetett tárgyakat vizsgáljuk.
                harangKeszlet = harangKeszlet + Data.adatok[i].HarangEladott + Data.adatok[i].HarangKesz;
                fenyoKeszlet = fenyoKeszlet + Data.adatok[i].FenyofaKesz + Data.adatok[i].FenyofaEladott;
            }
            Console.WriteLine($"\tA(z) {napszam}. nap végén {harangKeszlet} harang, {angyalkaKeszlet} angyalka és {fenyoKeszlet} fenyőfa maradt készleten.");
        }


        public static int AngyalEladottdb()
        {
            int db = 0;
            foreach (NapiMunka munka in Data.adatok)
            {
                db += munka.AngyalkaEladott;
            }
            return db;
        }
        public static int HarangEladottdb()
        {
            int db = 0;
            foreach (NapiMunka munka in Data.adatok)
            {
                db += munka.HarangEladott;
            }
            return db;
        }
        public static int FenyoEladottdb()
        {
            int db = 0;
            foreach (NapiMunka munka in Data.adatok)
            {
                db += munka.FenyofaEladott;
            }
            return db;
        }
        public static void Feladat7()
        {
            int minVal;
            int harang = HarangEladottdb();
            int fenyo = FenyoEladottdb();
            int angyal = AngyalEladottdb();
            // The order harang, fenyő, angyal must match the names in diszek below, because the
            // loop maps each index to a name.
            int[] tomb = { harang, fenyo, angyal };
            minVal = tomb.Min();
            minVal = Math.Abs(minVal);
            Console.WriteLine($"7.feladat: Legtöbbet eladott dísz: {minVal} darab");
            List<int> indexLista = new List<int>();
            // Every item equal to the minimum is listed, so a tie prints several names. For
            // example, totals 5, 3, 3 print Fenyőfa and Angyalka.
            for(int i = 0; i < tomb.Length; i++)
            {
                if (tomb[i] == tomb.Min())
                {
                    indexLista.Add(i);
                }
            }
            string[] diszek = { "Harang", "Fenyőfa", "Angyalka" };
            foreach (int i in indexLista)
            {
                Console.WriteLine("\t" + diszek[i]);
            }
        }
        public static void Feladat8()
        {
            //feltételezem stringként kell kiíratnom a bontott adatokat.
            FileStream fs = new FileStream("bevetel.txt", FileMode.Create, FileAccess.Write);
            // The file is created or overwritten in the working directory, not one level up like
            // the input file.
            StreamWriter sw = new StreamWriter(fs);
            int db = 0;
            foreach(NapiMunka munka in Data.adatok)
            {
                
                // Days at exactly 10000 count too. Each kept day writes Nap;income, and the count
                // line follows all of them.
                if (munka.NapiBevetel() >= 10000)
                {
                    db++;
                    sw.WriteLine($"{munka.Nap};{munka.NapiBevetel()}");
                }
            }
            sw.WriteLine($"{db} napon volt legalább 10000 Ft a bevétel.");
            sw.Close();
            fs.Close();
        }

        static void Main(string[] args)
        {
            AdatFeltolt();
            Feladat4();
            Feladat5();
            Feladat6();
            Feladat7();
            Feladat8();
        }
    }
}
