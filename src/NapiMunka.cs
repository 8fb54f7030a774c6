namespace ConsoleApp1
{
    public class NapiMunka
    {
        /// <summary>
        /// How many ornaments all the records made so far hold together; each constructor adds its day's made counts.
        /// </summary>
        public static int KeszultDb = 0;

        public int Nap { get; private set; }
        public int HarangKesz { get; private set; }
        public int HarangEladott { get; private set; }
        public int AngyalkaKesz { get; private set; }
        public int AngyalkaEladott { get; private set; }
        public int FenyofaKesz { get; private set; }
        public int FenyofaEladott { get; private set; }

        public NapiMunka(string sor)
        {
            // A line is: day;bells made;bells sold;angels made;angels sold;fir trees made;fir trees sold,
            // with the sold counts written negative.
            string[] reszek = sor.Split(';');
            Nap = int.Parse(reszek[0]);
            HarangKesz = int.Parse(reszek[1]);
            HarangEladott = int.Parse(reszek[2]);
            AngyalkaKesz = int.Parse(reszek[3]);
            AngyalkaEladott = int.Parse(reszek[4]);
            FenyofaKesz = int.Parse(reszek[5]);
            FenyofaEladott = int.Parse(reszek[6]);
            KeszultDb += HarangKesz + AngyalkaKesz + FenyofaKesz;
        }

        public int NapiBevetel()
        {
            // A bell sells at 1000 Ft, an angel at 1350 Ft, a fir tree at 1500 Ft; the sold counts are negative.
            return -(HarangEladott * 1000 + AngyalkaEladott * 1350 + FenyofaEladott * 1500);
        }
    }
}
