#!/usr/bin/env python3
# Stand-in for the game, which is not on this machine: writes a save file in the layout that the
# editor reads (shared/DESIGN.md, "The save file"), with a few generals and cities, so that there is a
# file to open. Usage: python3 stubs/make_save.py save.sav
import struct
import sys

GENERALS = [  # name, sex, arm, troops, force, intelligence, hp, sp, exploit, exp
    ("劉備", 0, 0, 50, 78, 76, 300, 120, 5000, 800),
    ("關羽", 0, 2, 80, 97, 75, 400, 100, 9000, 1200),
    ("張飛", 0, 1, 80, 98, 30, 420, 80, 8800, 1100),
    ("孫尚香", 1, 4, 40, 80, 60, 250, 150, 3000, 500),
]
CITIES = [  # name, reserve troops, feelings, development, defense, population, money
    ("成都", 3000, 80, 600, 500, 900000, 20000),
    ("許昌", 4500, 70, 700, 650, 1200000, 35000),
    ("建業", 2500, 90, 550, 400, 800000, 18000),
]

save = bytearray(300 * 72 + 60 * 32)
for i, (name, sex, arm, troops, force, intelligence, hp, sp, exploit, exp) in enumerate(GENERALS):
    struct.pack_into("<10s14B6H2I7I", save, i * 72, name.encode("big5"), sex, arm, troops, 0, 1, 0, 0,
                     3, 2, 1, 0, 0, 90, 80, force, intelligence, hp, hp, sp, sp, exploit, exp,
                     1 << arm, 1, 3, 0, 1, 0, 1)
for i, (name, troops, feelings, development, defense, population, money) in enumerate(CITIES):
    struct.pack_into("<10s4H2x2I", save, 21600 + i * 32, name.encode("big5"), troops, feelings, development,
                     defense, population, money)
with open(sys.argv[1], "wb") as file:
    file.write(save)
