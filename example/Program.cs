// Does the host's part; each stdin line is a one-second frame: i holds I, hit or extra is a star hit on the rival, rival its hit on the star.
using System;
using UnityEngine;

Main plugin = new();
plugin.SendMessage("Awake");
Characters.star = 1;
DFOGOCNBECG star = new() { EMDMDLNJFKP = { id = 1 } }, rival = new();
Time.deltaTime = 1;
for (string line; (line = Console.ReadLine()) != null;)
{
    Input.keysDown.Clear();
    if (line == "i") Input.keysDown.Add(KeyCode.I);
    if (line == "hit") star.DIIMPIPKAFK(rival);
    if (line == "extra") star.LKGOPCPNDNK(rival);
    if (line == "rival") rival.DIIMPIPKAFK(star);
    plugin.SendMessage("Update");
    plugin.SendMessage("OnGUI");
    Console.WriteLine($"{line}: rival health {rival.HLGALFAGDGC} OKPAGLBJIOH {rival.OKPAGLBJIOH} PGJEOKAEPCL {rival.PGJEOKAEPCL} injuryTime {rival.EMDMDLNJFKP.injuryTime} lost [{string.Join(",", rival.lostParts)}]; star lost [{string.Join(",", star.lostParts)}]");
}
