#!/bin/bash
# Makes the drive images of the tests and of the README's example in folder $1 (as root:
# the NTFS images are mounted through FUSE to make their folders):
# C.img and D.img are NTFS drives with folders and *.text files (C.img also holds 80 *.data
# files and the *.txt files below), E.img is not NTFS.
set -e
mkdir -p "$1"
cd "$1"
for L in C D; do
    rm -f $L.img
    truncate -s 8M $L.img
    mkntfs -F -Q -L $L $L.img >/dev/null 2>&1
    mkdir -p mnt
    ntfs-3g $L.img mnt
    mkdir -p mnt/docs/sub mnt/other
    echo report > mnt/docs/report.text
    echo notes > mnt/docs/sub/notes.text
    echo top > mnt/top.text
    echo readme > mnt/other/readme.md
    if [ $L = C ]; then
        mkdir mnt/many
        for i in $(seq -w 1 80); do echo $i > mnt/many/file$i.data; done
        # plan.txt has a second name (hard link), langername.txt a DOS short name, weg.txt is deleted
        echo plan > mnt/docs/plan.txt
        ln mnt/docs/plan.txt mnt/other/link.txt
        echo lang > mnt/docs/langername.txt
        python3 -c 'import os; os.setxattr("mnt/docs/langername.txt", "system.ntfs_dos_name", b"LANGER~1.TXT")'
        echo weg > mnt/weg.txt
        rm mnt/weg.txt
    fi
    umount mnt
    rmdir mnt
done
echo "not an NTFS drive" > E.img
truncate -s 1M E.img
