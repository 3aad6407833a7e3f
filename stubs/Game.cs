// Stand-in for the game's own classes that the plug-in reads and patches.
using System.Collections.Generic;
using System.Runtime.CompilerServices;

public class Character { public int id, injuryTime; }

public static class Characters { public static int star; }

public class DFOGOCNBECG
{
    public Character EMDMDLNJFKP = new();
    public float HLGALFAGDGC = 100, OKPAGLBJIOH;
    public int DMEDPMIPBAO, PGJEOKAEPCL;
    public List<int> lostParts = new();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void DIIMPIPKAFK(DFOGOCNBECG ELPIOHCPOIJ) { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void LKGOPCPNDNK(DFOGOCNBECG other) { }

    public void CMOPOKMFJMG(int part, float damage, float x) => lostParts.Add(part);
}
