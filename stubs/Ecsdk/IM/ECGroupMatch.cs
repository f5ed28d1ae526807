// Stands for the IM SDK's com.garteria.ecsdk.im.ECGroupMatch (the vendor's SDK, not to be had): the terms of a public group search,
// which the binding's group manager files pass through JNI. Nothing here reads its members.
using System;

namespace Com.Garteria.Ecsdk.IM
{
    public class ECGroupMatch : Java.Lang.Object
    {
    }
}
