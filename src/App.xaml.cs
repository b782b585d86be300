namespace MojaKocka
{
    public partial class App : System.Windows.Application
    {
    }
}
