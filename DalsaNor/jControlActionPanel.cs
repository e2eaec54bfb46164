/*
 * Enums for system buttons and grow directions; corners add flags, e.g. NorthWest 9 = 1 + 8.
 */
using System.Windows.Forms;

namespace DalsaNor {
    public enum SysbutType { Minimize, Maximize, Exit };
    public enum jGrowState {Nogrow=0, North=1,East=2,South=4,West=8,NorthWest=9,NorthEast=3,SouthWest=12,SouthEast=6};
}
