// Stand-in for Zenject's utility namespace ModestTree.Util: the scripts name it but call nothing in it.
namespace ModestTree.Util {
}
