using System.Windows;
namespace QuariNor
{
    public partial class App : Application { }
}
