// Stand-in for the ConfigBase class of the outside library QianFang.Common, which no registry
// serves. Nothing calls any of its members, so it has none.
namespace QianFang.Common
{
    public class ConfigBase
    {
    }
}
