// Stand-in for the maker's own add-in interface library: the DRABEVAN copy of ProfilFromProject
// names this namespace but uses none of its members, so the namespace is all there is.
namespace DRABEVAN.zenonWizard.AddInInterfaces621
{
}
