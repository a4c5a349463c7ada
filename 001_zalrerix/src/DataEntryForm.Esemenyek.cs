using System;
using System.Windows.Forms;

namespace zalrerix
{
    public partial class DataEntryForm : zalrerix.Komponensek.Frm_Alap
    {
        /// <summary>
        /// Marks the form as edited only outside loading, so values filled in by code while
        /// `_mostLoad` is set do not count as user changes. Every change handler below follows the
        /// same rule.
        /// </summary>
        private void cbx_s1o08_TextChanged(object sender, EventArgs e)
        {
            // Leaving out this check would flag the form as modified as soon as loading fills this
            // combo box.
            if (!_mostLoad)
            {
                adatmodosult = true;
            }
        } // cbx_s1o08_TextChanged

        private void tbx_s1o18_TextChanged(object sender, EventArgs e)
        {
            if (!_mostLoad)
            {
                adatmodosult = true;
            }
        }
        private void tbx_s1o19_TextChanged(object sender, EventArgs e)
        {
            if (!_mostLoad)
            {
                adatmodosult = true;
            }
        }
        private void tbx_s1o20_TextChanged(object sender, EventArgs e)
        {
            if (!_mostLoad)
            {
                adatmodosult = true;
            }
        }
        private void tbx_s1o21_TextChanged(object sender, EventArgs e)
        {
            if (!_mostLoad)
            {
                adatmodosult = true;
            }
        }
        private void tbx_s1o22_TextChanged(object sender, EventArgs e)
        {
            if (!_mostLoad)
            {
                adatmodosult = true;
            }
        }
        private void tbx_s1o23_TextChanged(object sender, EventArgs e)
        {
            if (!_mostLoad)
            {
                adatmodosult = true;
            }
        }
        private void tbx_s1o24_TextChanged(object sender, EventArgs e)
        {
            if (!_mostLoad)
            {
                adatmodosult = true;
            }
        }
        private void tbx_s1o25_TextChanged(object sender, EventArgs e)
        {
            if (!_mostLoad)
            {
                adatmodosult = true;
            }
        }
        private void chk_s1o06_CheckedChanged(object sender, EventArgs e)
        {
            if (!_mostLoad)
            {
                adatmodosult = true;
            }
        }

        private void chk_s1o01_CheckedChanged(object sender, EventArgs e)
        {
            if (!_mostLoad)
            {
                adatmodosult = true;
            }
        }

        /// <summary>
        /// This handler and the Click handler both run for the same box. This one only records that
        /// an edit happened, and exclusivity is left to the Click handler.
        /// </summary>
        private void chk_s1o04_1_CheckedChanged(object sender, EventArgs e)
        {
            if (!_mostLoad)
            {
                adatmodosult = true;
            }
        }

        private void chk_s1o04_2_CheckedChanged(object sender, EventArgs e)
        {
            if (!_mostLoad)
            {
                adatmodosult = true;
            }
        }

        private void tbx_s2o05_TextChanged(object sender, EventArgs e)
        {
            if (!_mostLoad)
            {
                adatmodosult = true;
            }
        }

        private void tbx_s2o07_TextChanged(object sender, EventArgs e)
        {
            if (!_mostLoad)
            {
                adatmodosult = true;
            }
        }

        private void chk_s2o06_CheckedChanged(object sender, EventArgs e)
        {
            if (!_mostLoad)
            {
                adatmodosult = true;
            }
        }

        private void chk_s2o01_CheckedChanged(object sender, EventArgs e)
        {
            if (!_mostLoad)
            {
                adatmodosult = true;
            }
        }

        private void cbx_s2o03_TextChanged(object sender, EventArgs e)
        {
            if (!_mostLoad)
            {
                adatmodosult = true;
            }
        }

        private void chk_s2o04_1_CheckedChanged(object sender, EventArgs e)
        {
            if (!_mostLoad)
            {
                adatmodosult = true;
            }
        }

        private void chk_s2o04_2_CheckedChanged(object sender, EventArgs e)
        {
            if (!_mostLoad)
            {
                adatmodosult = true;
            }
        }

        private void cbx_s2o08_TextChanged(object sender, EventArgs e)
        {
            if (!_mostLoad)
            {
                adatmodosult = true;
            }
        }

        private void tbx_s2o18_TextChanged(object sender, EventArgs e)
        {
            if (!_mostLoad)
            {
                adatmodosult = true;
            }
        }

        private void tbx_s2o19_TextChanged(object sender, EventArgs e)
        {
            if (!_mostLoad)
            {
                adatmodosult = true;
            }
        }

        private void tbx_s2o20_TextChanged(object sender, EventArgs e)
        {
            if (!_mostLoad)
            {
                adatmodosult = true;
            }
        }

        private void tbx_s2o21_TextChanged(object sender, EventArgs e)
        {
            if (!_mostLoad)
            {
                adatmodosult = true;
            }
        }

        private void tbx_s2o22_TextChanged(object sender, EventArgs e)
        {
            if (!_mostLoad)
            {
                adatmodosult = true;
            }
        }

        private void tbx_s2o23_TextChanged(object sender, EventArgs e)
        {
            if (!_mostLoad)
            {
                adatmodosult = true;
            }
        }

        private void tbx_s2o24_TextChanged(object sender, EventArgs e)
        {
            if (!_mostLoad)
            {
                adatmodosult = true;
            }
        }

        private void tbx_s2o25_TextChanged(object sender, EventArgs e)
        {
            if (!_mostLoad)
            {
                adatmodosult = true;
            }
        }

        /// <summary>
        /// Click fires only on user interaction, while CheckedChanged also fires when the code sets
        /// a value. Pairing them here keeps the two handlers from setting each other back and
        /// forth.
        /// </summary>
        private void chk_s1o04_1_Click(object sender, EventArgs e)
        {
            // Makes the second box the opposite of the first after a click, so exactly one of the
            // pair ends up checked. Unchecking the first box by a click turns the second on.
            chk_s1o04_2.Ertek = !chk_s1o04_1.Ertek;
        }

        private void chk_s1o04_2_Click(object sender, EventArgs e)
        {
            // Mirror of the handler above: the first box becomes the opposite of the second.
            chk_s1o04_1.Ertek = !chk_s1o04_2.Ertek;
        }

        private void chk_s2o04_1_Click(object sender, EventArgs e)
        {
            // Same exclusivity rule for the second programme's pair. It is handled apart from the
            // first programme's pair, so the two never affect each other.
            chk_s2o04_2.Ertek = !chk_s2o04_1.Ertek;
        }

        private void chk_s2o04_2_Click(object sender, EventArgs e)
        {
            chk_s2o04_1.Ertek = !chk_s2o04_2.Ertek;
        }

        /// <summary>
        /// Copies the first programme's combo value into the second only while the second-row option
        /// is selected. If the second row is turned on later, nothing is copied until the first
        /// combo changes again.
        /// </summary>
        private void cbx_s1o03_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Assigning `cbx_s2o03.Ertek` may raise the second combo's own change events.
            // During loading `_mostLoad` keeps those events from setting the edited flag, but the
            // copy itself is not blocked here.
            if (rdb_2sorvan.Checked) 
                cbx_s2o03.Ertek = cbx_s1o03.Ertek;
        }
    }
}
