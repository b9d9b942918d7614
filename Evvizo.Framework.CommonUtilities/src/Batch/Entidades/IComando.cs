
namespace Evvizo.Framework.CommonUtilities.Batch.Entidades
{
    /// <summary>
    /// Batch command contract; calls presumably run Iniciar, Ejecutar, Limpiar.
    /// </summary>
    public interface IComando
    {
        void Iniciar();
        void Ejecutar();
        void Limpiar();
        bool Termino();
    }
}
