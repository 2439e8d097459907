 /*
  * Three status bar behaviours, valued zero through two in declaration order.
  */
 namespace ChartboostSDK {

public enum CBStatusBarBehavior
{
  Ignore,
  RespectButtons,
  Respect
};
}
