namespace App.Android
{
    public partial class Resource
    {
        public partial class Id
        {
            public const int domainname = 0x7f050000;
            public const int loginbutton = 0x7f050001;
            public const int loginname = 0x7f050002;
            public const int loginpw = 0x7f050003;
            public const int webView1 = 0x7f050004;
        }

        public partial class Layout
        {
            public const int Main = 0x7f030000;
            public const int login = 0x7f030001;
        }
    }
}
