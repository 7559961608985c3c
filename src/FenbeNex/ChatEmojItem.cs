/*
 * Carries an emoji's name, which the tests pass to the chat emotion item's SetIcon.
 */
namespace FenbeNex
{
    public class ChatEmojItem
    {
        public string mEmojName;
    }
}
