using System;
using System.Windows.Forms;

namespace FeeCollectionSystem
{
    public partial class SelectionCriteria : Form
    {
        /// <summary>
        /// Takes the class, division and balance filter that the report forms read from this
        /// form's combo boxes when they load.
        /// </summary>
        public SelectionCriteria()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            new VikasNidhiReport().Show();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            new CompReport().Show();
        }
    }
}
