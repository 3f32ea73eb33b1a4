/*
 * Button state values with fixed numbers 0 to 3, plus two event delegate types.
 */
namespace zaldaRex
{
  public enum BtnState: int {
      Inactive = 0,
      Normal = 1,
      MouseOver = 2,
      Pushed =3,
      
    }
    
    public delegate void MoveParentEventDelegate(object sender, MoveParentEventArgs e);
    public delegate void ZoomEventHandler(object sender, ZoomEventArgs e);

}
