/*
 * Defines gender choices with Thai display labels, plus plain option sets for clothing, heel
 * style, shoe colour and a picker.
 */
using System.ComponentModel;

namespace IxreFen.References;

public enum Gender
{
    [Description("ชาย")]
    Male,
    [Description("หญิง")]
    Female,
    [Description("LGBTQIA+")]
    LGBTQIA,
    [Description("ไม่ระบุ")]
    Unspecified,
}

public enum Clothing { pants, skirt }
public enum HeelStyle { closeheel, openheel }
public enum ShoeColor { white, black, brown }
public enum Picker { None, Finger, Lookchin, Rock }
