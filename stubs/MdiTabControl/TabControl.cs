// Stand-in for the vendor control MdiTabControl.TabControl (library not available): a standard
// TabControl whose TabPages.Add(Form) shows the form inside a new tab; the tab goes away when its
// form closes. TabPages[form] gives the tab of a form, SelectedForm the form of the selected tab.
using System;
using System.Windows.Forms;

namespace MdiTabControl
{
    public class TabControl : System.Windows.Forms.TabControl
    {
        private TabPageCollection _pages;

        public new TabPageCollection TabPages
        {
            get { return _pages ?? (_pages = new TabPageCollection(this)); }
        }

        public Form SelectedForm
        {
            get { return SelectedTab is TabPage ? ((TabPage)SelectedTab).Form : null; }
        }

        public new class TabPageCollection
        {
            private readonly TabControl _controle;

            internal TabPageCollection(TabControl controle)
            {
                _controle = controle;
            }

            public int Count
            {
                get { return _controle.Controls.Count; }
            }

            public TabPage this[Form form]
            {
                get
                {
                    foreach (Control c in _controle.Controls)
                        if (c is TabPage && ((TabPage)c).Form == form) return (TabPage)c;
                    return null;
                }
            }

            public TabPage Add(Form form)
            {
                TabPage page = new TabPage(form);
                _controle.Controls.Add(page);
                _controle.SelectedTab = page;
                return page;
            }
        }
    }

    /* Onglet qui contient une fenêtre */
    public class TabPage : System.Windows.Forms.TabPage
    {
        public Form Form { get; private set; }

        public TabPage(Form form)
        {
            Form = form;
            Text = form.Text;
            form.TopLevel = false;
            form.FormBorderStyle = FormBorderStyle.None;
            form.Dock = DockStyle.Fill;
            Controls.Add(form);
            form.TextChanged += (s, e) => Text = form.Text;
            form.FormClosed += (s, e) => Dispose();
            form.Show();
        }
    }
}
