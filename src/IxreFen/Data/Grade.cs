/*
 * Lists schooling levels in order from early primary through university to graduated, each with a
 * Thai display label held in its Description attribute.
 */
using System.ComponentModel;

namespace IxreFen;

public enum Level
{
    /// <summary>
    /// The first three primary years are grouped into a single level.
    /// </summary>
    [Description("ป.1 - ป.3")]
    P13,
    [Description("ป.4")]
    P4,
    [Description("ป.5")]
    P5,
    [Description("ป.6")]
    P6,

    [Description("ม.1")]
    M1,
    [Description("ม.2")]
    M2,
    [Description("ม.3")]
    M3,

    [Description("ม.4")]
    M4,
    [Description("ม.5")]
    M5,
    [Description("ม.6")]
    M6,

    [Description("มหาวิทยาลัย")]
    University,
    [Description("เรียนจบแล้ว")]
    Graduated,
}
