#!/usr/bin/env python3
"""Stand-in for the Windows system folder's icon libraries, which this machine lacks.

Writes <Windows folder>/system32/shell32.dll, imageres.dll and calc.exe as resource-only PE files
(no code) whose icon groups (RT_GROUP_ICON) cover every index WinLaunch names; each group is the
given .ico's images (RT_ICON, shared by all groups of a file). Run by WinLaunch.csproj at build:

    make_system32.py <icon.ico> <Windows folder>
"""
import os
import struct
import sys

RT_ICON, RT_GROUP_ICON = 3, 14
# Groups in each file: one more than the highest index named (shell32.dll,242 for the Internet
# button; imageres.dll,176 for the Setup Wizard's new menu; calc.exe,0).
GROUPS = {"shell32.dll": 243, "imageres.dll": 177, "calc.exe": 1}
FILE_ALIGNMENT, SECTION_ALIGNMENT, SECTION_RVA = 0x200, 0x1000, 0x1000


def align(n, a):
    return (n + a - 1) // a * a


def read_ico(path):
    """The .ico's images as (first 8 bytes of the entry, image data)."""
    data = open(path, "rb").read()
    images = []
    for i in range(struct.unpack_from("<H", data, 4)[0]):
        entry = 6 + 16 * i
        size, offset = struct.unpack_from("<II", data, entry + 8)
        images.append((data[entry:entry + 8], data[offset:offset + size]))
    return images


def resource_section(resources):
    """A .rsrc section at SECTION_RVA for {type: [(id, data)]}: type, name and language directories,
    then data entries, then the data; ids in ascending order, language 0x409."""
    types = sorted(resources)
    names = [(t, i, d) for t in types for i, d in sorted(resources[t])]
    type_dirs, pos = {}, 16 + 8 * len(types)
    for t in types:
        type_dirs[t] = pos
        pos += 16 + 8 * len(resources[t])
    language_dirs = pos
    data_entries = language_dirs + 24 * len(names)
    data_pos = data_entries + 16 * len(names)

    def directory(count):
        return struct.pack("<IIHHHH", 0, 0, 0, 0, 0, count)

    out = bytearray(directory(len(types)))
    for t in types:
        out += struct.pack("<II", t, 0x80000000 | type_dirs[t])
    k = 0
    for t in types:
        out += directory(len(resources[t]))
        for i, d in sorted(resources[t]):
            out += struct.pack("<II", i, 0x80000000 | (language_dirs + 24 * k))
            k += 1
    for k in range(len(names)):
        out += directory(1) + struct.pack("<II", 0x409, data_entries + 16 * k)
    for t, i, d in names:
        out += struct.pack("<IIII", SECTION_RVA + data_pos, len(d), 0, 0)
        data_pos += align(len(d), 4)
    for t, i, d in names:
        out += d + bytes(align(len(d), 4) - len(d))
    return bytes(out)


def pe_file(section, dll):
    """A PE32 image with one initialized-data section, the resource table."""
    raw_size = align(len(section), FILE_ALIGNMENT)
    headers = bytearray(FILE_ALIGNMENT)
    headers[0:2] = b"MZ"
    struct.pack_into("<I", headers, 0x3C, 0x40)
    coff = struct.pack("<4sHHIIIHH", b"PE\0\0", 0x14C, 1, 0, 0, 0, 224,
                       0x0102 | (0x2000 if dll else 0))  # executable image, 32-bit, DLL
    optional = struct.pack("<HBBIIIIIIIIIHHHHHHIIIIHHIIIIII",
                           0x10B, 14, 0, 0, raw_size, 0, 0, 0, 0,
                           0x10000000 if dll else 0x400000, SECTION_ALIGNMENT, FILE_ALIGNMENT,
                           6, 0, 0, 0, 6, 0, 0,
                           SECTION_RVA + align(len(section), SECTION_ALIGNMENT), FILE_ALIGNMENT, 0,
                           2, 0, 0x100000, 0x1000, 0x100000, 0x1000, 0, 16)
    data_directories = bytearray(16 * 8)
    struct.pack_into("<II", data_directories, 2 * 8, SECTION_RVA, len(section))
    section_header = struct.pack("<8sIIIIIIHHI", b".rsrc", len(section), SECTION_RVA, raw_size,
                                 FILE_ALIGNMENT, 0, 0, 0, 0, 0x40000040)  # initialized data, read
    header = coff + optional + bytes(data_directories) + section_header
    headers[0x40:0x40 + len(header)] = header
    return bytes(headers) + section + bytes(raw_size - len(section))


def main(ico_path, windows_folder):
    images = read_ico(ico_path)
    icons = [(n + 1, data) for n, (_, data) in enumerate(images)]
    group = struct.pack("<HHH", 0, 1, len(images)) + b"".join(
        entry + struct.pack("<IH", len(data), n + 1) for n, (entry, data) in enumerate(images))
    system32 = os.path.join(windows_folder, "system32")
    os.makedirs(system32, exist_ok=True)
    for name, count in GROUPS.items():
        section = resource_section({RT_ICON: icons, RT_GROUP_ICON: [(g + 1, group) for g in range(count)]})
        with open(os.path.join(system32, name), "wb") as f:
            f.write(pe_file(section, name.endswith(".dll")))


if __name__ == "__main__":
    main(*sys.argv[1:3])
