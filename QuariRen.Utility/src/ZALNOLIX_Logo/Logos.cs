/*
 * Declares a partial class whose only member here is an empty public parameterless constructor.
 */
namespace QuariRen.Utility.ZALNOLIX_Logo
{
  public partial class Logos
  {
    public Logos()
    {
    }
  }
}
