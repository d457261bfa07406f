#!/usr/bin/env python3
"""Stands in for the attenuator (115200 8N1, stream mode) that the TIS test drives: each byte it
receives is the attenuation in dB. It keeps the last one, logs it ("att 42 dB") and never replies.
Usage: python3 stubs/serial/attenuator.py /dev/ttyUSB91"""
import sys
import serialpty

last = {"att": None}


def answer(data):
    for att in data:
        last["att"] = att
        print("att %d dB" % att, flush=True)
    return b""


serialpty.serve(sys.argv[1], answer)
