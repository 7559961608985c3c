// Stand-in for the DOTween tweening library (namespace DG.Tweening): the chat emoji item imports it and
// calls nothing in it.
namespace DG.Tweening
{
    public class DOTween { }
}
