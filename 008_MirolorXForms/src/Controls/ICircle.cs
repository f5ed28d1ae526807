/*
 * Exposes one settable, parameterless StartAnimationDelegate callback that an implementer stores
 * and others can invoke.
 */
using System;

namespace Mirolor.XForms.Controls
{
    public interface ICircle
    {
        Action StartAnimationDelegate { get; set; }
    }
}
