/*
 * Maintains the hibalista error table: Urit empties it, and HibaMent adds one error through the
 * ne_HibalistaMentes query. Each call uses its own DB object.
 */
using zalrerix.Komponensek;

namespace zalrerix.Ellenorzes
{
    /// <summary>
    /// Summary description for HibaLista.
    /// </summary>
    public class HibaLista
    {
        public HibaLista()
        {
        }

        public static void Urit()
        {
            DB db = new DB();
            string lekerdezes;
            // No filter, so every stored error is removed.
            lekerdezes = "delete * from hibalista";
            db.ListaStrSql(lekerdezes);
        }

        public static void HibaMent(string hibaKod, bool kritikus, int intkod, string lapok, string mezoLista, string erintettTablak, string hibaLeiras)
        {
            DB db = new DB();
            // The p-prefixed names must match the parameters that ne_HibalistaMentes expects; the
            // values are passed as parameters, not pasted into SQL text.
            ParameterLista paraméterek = new ParameterLista();
            paraméterek.Add("pHibaKod", hibaKod);
            paraméterek.Add("pKritikus", kritikus);
            paraméterek.Add("pint_id", intkod);
            paraméterek.Add("pLapok", lapok);
            paraméterek.Add("pMezoLista", mezoLista);
            paraméterek.Add("pErintettTablak", erintettTablak);
            paraméterek.Add("pHibaLeiras", hibaLeiras);
            string sqlKerd = "ne_HibalistaMentes";
            db.Futtat(sqlKerd, paraméterek);
        }
    }
}
