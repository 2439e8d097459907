 /*
  * Four click error kinds, valued zero through three in declaration order.
  */
 namespace ChartboostSDK {

public enum CBClickError {
    UriInvalid,
    UriUnrecognized,
    AgeGateFailure,
    Internal,
}
}
