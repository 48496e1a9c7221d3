// Stand-in for Zaldaro.ViewModels.Cards.EvidenceLocation: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.ViewModels.Cards.EvidenceLocation
{
    public class EvidenceInformationViewModelFactory : Zaldaro.ViewModels.Cards.EvidenceLocation.IEvidenceInformationViewModelFactory
    {
        public EvidenceInformationViewModelFactory(Zaldaro.ViewModels.Commands.ISourceLinkCommandFactory sourceLinkCommandFactory, Zaldaro.ViewModels.Cards.EvidenceLocation.IEvidenceLocationFactory evidenceLocationFactory, Zaldaro.ViewModels.Cards.IDetailCardItemFactory detailCardItemFactory) { }
    }

    public class EvidenceLocationFactory : Zaldaro.ViewModels.Cards.EvidenceLocation.IEvidenceLocationFactory
    {
    }

    public class FileOffsetEvidenceLocationDetector : Zaldaro.ViewModels.Cards.EvidenceLocation.IEvidenceLocationDetector
    {
    }

    public interface IEvidenceInformationViewModelFactory
    {
    }

    public interface IEvidenceLocationDetector
    {
    }

    public interface IEvidenceLocationFactory
    {
    }

    public class RegistryEvidenceLocationDetector : Zaldaro.ViewModels.Cards.EvidenceLocation.IEvidenceLocationDetector
    {
    }
}
