/*
 * Declares one method that accepts a pass as a raw byte array.
 */
namespace Quabevik.MelnoRia.Services.Interfaces
{
    public interface IPassKit
	{
        void AddPass(byte[] pass);
    }
}
