using System;

namespace zalrerix
{
    /// <summary>
    /// A válaszlista minden eleme.
    /// </summary>
    public struct MezoInfo
    {
        /// <summary>
        /// False : a mezô nem látszik
        /// </summary>
        public bool Engedelyezett;

        /// <summary>
        /// False : a mezoben nincs alap erték
        /// </summary>
        public bool Kotelezo;
        
        /// <summary>
        /// 0 =egész
        /// 1 =kardinalis
        /// 2 =text
        /// 3 =bool
        /// </summary>
        public short Tipus;
        
        /// <summary>
        /// >0: minimum érték.
        /// FS01 BR110: min érték (ha a tipus = 1)
        /// </summary>
        public int MinErtek;

        /// <summary>
        /// >0: maximum érték.
        /// FS01 BR110: max érték (ha a tipus = 1)
        /// </summary>
        public int MaxErtek;

        /// <summary>
        /// A kirakott mezô leírása
        /// </summary>
        public string MezoLeiras;

        /// <summary>
        /// true: Ugy tûnik, mintha mezô engedélyezett(Knum,FDb,...) volna
        /// de a mezôt nem szabad szerkeszteni, mert most belépés van!
        /// </summary>
        public bool IdeiglenesenTiltott;

        /// <summary>
        /// -1: Nem csoportonkent kell vizsgalni!
        /// 0: Minden hallgatora kituzott vizsgatargynal
        /// 1: 1 vizsgatargy kituzese eseten , 2: ... 
        /// </summary>
        public short VizsgCsoport;
        
        /// <summary>
        /// A struct constructor has to assign every field, so both constructors set all of them.
        /// </summary>
        public MezoInfo(bool engedelyezett, bool kotelezo, short tipus, int minErtek, int maxErtek, string mezoLeiras, bool ideiglenesenTiltott, short vizsgCsoport)
        {
            Engedelyezett = engedelyezett;
            Kotelezo = kotelezo;
            Tipus = tipus;
            MinErtek = minErtek;
            MaxErtek = maxErtek;
            MezoLeiras = mezoLeiras;
            IdeiglenesenTiltott = ideiglenesenTiltott;
            VizsgCsoport = vizsgCsoport;
        }
        /// <summary>
        /// Sets IdeiglenesenTiltott to false and VizsgCsoport to -1, which means no check by group.
        /// </summary>
        public MezoInfo(bool engedelyezett, bool kotelezo, short tipus, int minErtek, int maxErtek, string mezoLeiras)
        {
            Engedelyezett = engedelyezett;
            Kotelezo = kotelezo;
            Tipus = tipus;
            MinErtek = minErtek;
            MaxErtek = maxErtek;
            MezoLeiras = mezoLeiras;
            IdeiglenesenTiltott = false;
            VizsgCsoport = -1;
        }
    }

    /// <summary>
    /// A válaszlista minden eleme.
    /// </summary>
    public struct HallgMezoInfo
    {
        /// <summary>
        /// False : a mezô nem látszik
        /// </summary>
        public bool Engedelyezett;

        /// <summary>
        /// False : a mezoben nincs alap erték
        /// </summary>
        public bool Kotelezo;
        
        /// <summary>
        /// 0 =egész
        /// 1 =kardinalis
        /// 2 =text
        /// 3 =bool
        /// </summary>
        public Int16 Tipus;

        /// <summary>
        /// Adatbazisban levo mezonev.
        /// Ez alapján lehet meghatározni az inputboxnak a MINERTEK/MAXERTEK erteket.
        /// </summary>
        public string ValodiNev;

        /// <summary>
        /// A kirakott mezô leírása
        /// </summary>
        public string UrlapNev;

        public HallgMezoInfo(bool engedelyezett, bool kotelezo, Int16 tipus, string valodiNev, string urlapNev)
        {
            Engedelyezett = engedelyezett;
            Kotelezo = kotelezo;
            Tipus = tipus;
            ValodiNev = valodiNev;
            UrlapNev = urlapNev;
        }
    }

    /// <summary>
    /// A válaszlista minden eleme.
    /// </summary>
    public struct GlobDefMezok
    {
        /// <summary>
        /// One row of def_HdefGlob as read by GlobHiba.Ellenorzes.
        /// </summary>
        public string ID;
        public string LapNev;
        public string ErintettTablak;
        /// <summary>
        /// Comma-separated values put in place of *y* and *yy* in SQLParancs, with one query run
        /// per value. ValtY2 fills *y2* and *yy2* using the same index.
        /// </summary>
        public string ValtY;
        public string ValtY2;
        public string SQLParancs;
        /// <summary>
        /// True: the query must return rows, and finding none is the error. False: every returned
        /// row is an error.
        /// </summary>
        public bool Allitas;
        /// <summary>
        /// Critical failures also add their sheet numbers to the check's list of faulty sheets.
        /// </summary>
        public bool Kritikus;
        /// <summary>
        /// May contain BAL, JOBB and VALAMI, filled from the columns of the same name in each
        /// returned row.
        /// </summary>
        public string HibaUzenet;

        public GlobDefMezok(string iD, string lapNev, string erintettTablak, string valtY, string valtY2, string sQLParancs, bool allitas, bool kritikus, string hibaUzenet)
        {
            ID = iD;
            LapNev = lapNev;
            ErintettTablak = erintettTablak;
            ValtY = valtY;
            ValtY2 = valtY2;
            SQLParancs = sQLParancs;
            Allitas = allitas;
            Kritikus = kritikus;
            HibaUzenet = hibaUzenet;
        }
    }
}
