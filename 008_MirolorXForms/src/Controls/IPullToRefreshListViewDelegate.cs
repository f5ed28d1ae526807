/*
 * Holds two settable delegates: GetContentScrollYDelegate maps two doubles to a double, and
 * SetCanScrollDelegate takes a bool.
 */
using System;


namespace Mirolor.XForms.Controls
{
    public interface IPullToRefreshListViewDelegate
    {

        Func<double, double, double> GetContentScrollYDelegate { get; set; }

        Action<bool> SetCanScrollDelegate { get; set; }

    }
}
