using System.Windows.Controls;

namespace Edu
{
    /// <summary>
    /// Top area of the about box: the program's name.
    /// </summary>
    public partial class myWPF : UserControl
    {
        public myWPF()
        {
            InitializeComponent();
        }
    }
}
