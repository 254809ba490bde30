/*
 * Contract for models that expose their key both as an object array and as text.
 */
namespace Model.Base
{
    public interface IModel
    {
        string keyToString();
        object[] key();
    }
}
