/*
 * Declares a delegate type for handlers that receive a sender object and a DataTable.
 */
namespace zalrerix.HallgatoiAdatok {
    public delegate void SubFormBezarasEsemenyKezelo(object sender, System.Data.DataTable dt);
}
