/*
 * Plain data holder of six read-write string properties with no logic or defaults, so each is null
 * until set.
 */
namespace IxreFen.References;

public class SoleItem
{
    public string Rank { set; get; }
    public string Charactor { set; get; }
    public string ImageFile { set; get; }

    public string Headline { set; get; }

    public string SubHeadline { set; get; }

    public string Detail { set; get; }
}
