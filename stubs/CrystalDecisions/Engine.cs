// Stand-in for the Crystal Reports engine (CrystalDecisions.CrystalReports.Engine): a report has
// no layout file here. PrintToPrinter prints a plain text rendering on the default printer: the
// layout's ResourceName, each parameter value, the column names, then one line per data row,
// wrapped within the margins.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : Component
    {
        private DataTable adatok;
        private readonly ArrayList parameterek = new ArrayList();
        private readonly ReportDefinition definicio = new ReportDefinition();

        public ReportDefinition ReportDefinition
        {
            get { return definicio; }
        }

        public virtual string ResourceName
        {
            get { return GetType().Name + ".rpt"; }
            set { }
        }

        public void SetDataSource(DataTable dataTable)
        {
            adatok = dataTable;
        }

        public void SetParameterValue(string name, object val)
        {
            parameterek.Add(name + ": " + val);
        }

        /// <summary>The lines the report prints.</summary>
        private ArrayList Sorok()
        {
            ArrayList sorok = new ArrayList();
            sorok.Add(ResourceName);
            sorok.AddRange(parameterek);
            if (adatok == null) return sorok;
            string fejlec = "";
            foreach (DataColumn oszlop in adatok.Columns) fejlec += (fejlec == "" ? "" : " | ") + oszlop.ColumnName;
            sorok.Add(fejlec);
            foreach (DataRow sor in adatok.Rows)
                sorok.Add(string.Join(" | ", Array.ConvertAll(sor.ItemArray, delegate(object ertek) { return Convert.ToString(ertek); })));
            return sorok;
        }

        public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            ArrayList sorok = Sorok();
            int kovetkezo = 0;
            PrintDocument nyomtatas = new PrintDocument();
            nyomtatas.DocumentName = ResourceName;
            nyomtatas.PrinterSettings.Copies = (short)nCopies;
            nyomtatas.PrinterSettings.Collate = collated;
            nyomtatas.PrintPage += delegate (object sender, PrintPageEventArgs e)
            {
                // Drawn in points; the margins come in hundredths of an inch.
                e.Graphics.PageUnit = GraphicsUnit.Point;
                // A line longer than the margins' width wraps onto the next lines.
                using (Font betu = new Font(FontFamily.GenericMonospace, 7))
                {
                    float y = e.MarginBounds.Top * 0.72f;
                    float szelesseg = e.MarginBounds.Width * 0.72f;
                    while (kovetkezo < sorok.Count)
                    {
                        float magassag = e.Graphics.MeasureString((string)sorok[kovetkezo], betu, (int)szelesseg).Height;
                        if (y + magassag > e.MarginBounds.Bottom * 0.72f) break;
                        e.Graphics.DrawString((string)sorok[kovetkezo++], betu, Brushes.Black, new RectangleF(e.MarginBounds.Left * 0.72f, y, szelesseg, magassag));
                        y += magassag;
                    }
                }
                e.HasMorePages = kovetkezo < sorok.Count;
            };
            nyomtatas.Print();
        }
    }

    public class ReportClass : ReportDocument
    {
    }

    /// <summary>The report's sections: report header, page header, details, report footer, page footer.</summary>
    public class ReportDefinition
    {
        private readonly Sections sections = new Sections();

        public Sections Sections
        {
            get { return sections; }
        }
    }

    public class Sections
    {
        private readonly Section[] lista = { new Section(), new Section(), new Section(), new Section(), new Section() };

        public Section this[int index]
        {
            get { return lista[index]; }
        }
    }

    public class Section
    {
    }
}
