#!/usr/bin/env python3
"""Stand-in for the IP cameras, which are devices that are not here.

It plays several IP cameras at once inside the cameras' network namespace, each on its own
address, and answers what IP Wizard III sends:

- vendor discovery on UDP 4416: the 1031-byte BrowsePacket (a second one with Result=2 for the
  wireless interface once it has joined an access point);
- ONVIF discovery on UDP 3702: one ProbeMatch per probe;
- HTTP on each vendor camera's http_port (80) and, when HTTPS is on, HTTPS on its https_port, at its
  address, its Bonjour address and its joined wireless address: Basic authentication and the CGIs
  listed in ROUTES.

Every reply is built from the camera's state, and every request that changes something changes it.

    python3 camera.py --config cameras.json [--state-dir DIR]

Run it as root inside the cameras' namespace (ip netns exec ipw-cams ...): it adds each camera's
addresses to the camera's device with `ip addr`, moves them when the camera's address changes and
removes what it added on SIGTERM or SIGINT. It prints "ready" once every socket is bound; it logs
one line per request on stderr. The HTTPS certificate is made with openssl in the state dir (a
temporary dir when none is given).

cameras.json holds {"cameras": [...]}, one object per camera with these keys:
  id, device, mac                    required; kind: "vendor" (default) or "onvif" (ONVIF only)
  model, firmware, dips, bonjour_ip  identity (dips: the DIPS device id, up to 10 characters)
  onvif                              a vendor camera answers ONVIF probes too (same MAC)
  onvif_port                         port in the ONVIF XAddrs (default 80)
  wireless                           wireless-capable: {"mac", "access_points": [...], "settings":
                                     {param: value}}; an access point has mac, ssid, mode,
                                     channel, encryption (none|wep|wpa-psk), signal, wpamethod,
                                     ciphermode, key
  title, password, dhcp, ip, mask,   the settings: what backup.cgi saves, restore.cgi loads and
  gateway, dns1, dns2, http_port,    factorydefault.cgi resets (defaults in SETTING_DEFAULTS);
  https, https_port, appearances     appearances: up to nine {"enabled": "yes"|"no", "name": ...}
"""

import argparse
import base64
import copy
import ipaddress
import json
import os
import re
import select
import shutil
import signal
import socket
import ssl
import struct
import subprocess
import sys
import tempfile
import threading
import uuid
import zlib
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from socketserver import TCPServer
from urllib.parse import quote, unquote
from xml.sax.saxutils import escape

VENDOR_PORT = 4416
ONVIF_PORT = 3702
VENDOR_REQUEST = bytes.fromhex("4176436d30310000")  # "AvCm01" and a zero length
PACKET_SIZE = 1031          # BrowseHeader 20 + BrowseBasicPayload 71 + ExtInformation 940
APPLY_DELAY = 0.5           # seconds between answering a change and moving the addresses
MAX_BODY = 64 << 20         # largest upload read

LOCK = threading.RLock()    # guards every camera's state and the addresses added


def log(text):
    print(text, file=sys.stderr, flush=True)


# ---- values -------------------------------------------------------------------------------------

SETTING_DEFAULTS = {
    "title": "",
    "password": "admin",
    "dhcp": False,
    "ip": "0.0.0.0",
    "mask": "255.255.255.0",
    "gateway": "0.0.0.0",
    "dns1": "0.0.0.0",
    "dns2": "0.0.0.0",
    "http_port": 80,
    "https": False,
    "https_port": 443,
    "appearances": [],
    "wireless": {},
}

# Wireless settings of a wireless-capable camera, as param.cgi lists them; the wireless submit
# stores every key it gets over these.
WIRELESS_DEFAULTS = {
    "Network.Wireless.ESSID": "",
    "Network.Wireless.BSSID": "",
    "Network.Wireless.Mode": "managed",
    "Network.Wireless.SecurityMode": "none",
    "Network.Wireless.Channel": "auto",
    "Network.Wireless.MaxChannel": "11",
    "Network.Wireless.Active": "no",
    "Network.Wireless.W0.Method": "psk",
    "Network.Wireless.W0.SecurityMode": "AES",
    "Network.Wireless.W0.Enabled": "no",
    "Network.Wireless.W0.GenerationMethod": "manual",
    "Network.Wireless.W0.Passphrase": "",
    "Network.Wireless.W0.Key": "",
    "Network.Wireless.WEP.Authentication": "open",
    "Network.Wireless.WEP.Enabled": "no",
    "Network.Wireless.WEP.KeyLength": "64",
    "Network.Wireless.WEP.GenerationMethod": "manual",
    "Network.Wireless.WEP.Passphrase": "",
    "Network.Wireless.WEP.Key1": "",
    "Network.Wireless.WEP.Key2": "",
    "Network.Wireless.WEP.Key3": "",
    "Network.Wireless.WEP.Key4": "",
    "Network.Wireless.WEP.ActiveKey": "1",
    "Network.InterfaceSelectMode": "auto",
    "Network.Interface.I1.Link.BootProto": "dhcp",
    "Network.Interface.I1.Manual.IPAddress": "0.0.0.0",
    "Network.Interface.I1.Manual.SubnetMask": "255.255.255.0",
    "Network.Interface.I1.Manual.DefaultRouter": "0.0.0.0",
}
WIRELESS_PREFIXES = ("Network.Wireless.", "Network.Interface.I1.", "Network.InterfaceSelectMode")

AP_DEFAULTS = {"mode": "managed", "channel": "1", "encryption": "none", "signal": "50",
               "wpamethod": "N/A", "ciphermode": "N/A", "key": ""}

# config.cgi keys of the wired interface and the setting each one sets
LAN_KEYS = {
    "Network.Interface.I0.Manual.IPAddress": "ip",
    "Network.Interface.I0.Manual.SubnetMask": "mask",
    "Network.Interface.I0.Manual.DefaultRouter": "gateway",
    "Network.Resolver.NameServer1": "dns1",
    "Network.Resolver.NameServer2": "dns2",
}
APPEARANCE_KEY = re.compile(r"Image\.I0\.Appearance([1-9])\.(Enabled|Name)")


def mac_text(text):
    """"00-00-5e-00-53-01" or "00:00:5E:00:53:01" -> "00:00:5E:00:53:01"."""
    digits = re.sub(r"[^0-9A-Fa-f]", "", str(text))
    if len(digits) != 12:
        raise ValueError(f"bad MAC {text!r}")
    return ":".join(digits[i:i + 2] for i in range(0, 12, 2)).upper()


def check_ip(text, name, unicast=True):
    try:
        addr = ipaddress.IPv4Address(text)
    except ValueError:
        raise ValueError(f"{name} is not an IPv4 address: {text!r}") from None
    if unicast and (addr.is_unspecified or addr.is_multicast or str(addr) == "255.255.255.255"):
        raise ValueError(f"{name} is not a host address: {text}")
    return str(addr)


def prefix_of(mask):
    """Prefix length of a contiguous mask such as 255.255.255.0 (24); ValueError otherwise."""
    bits = int(ipaddress.IPv4Address(mask))
    inverse = ~bits & 0xFFFFFFFF
    if inverse & (inverse + 1) or bits == 0:
        raise ValueError(f"bad subnet mask {mask}")
    return bin(bits).count("1")


def check_settings(raw, base):
    """Settings from raw (a dict from JSON, a restore or an update) over base, checked.
    Raises ValueError when a value is wrong; base is not changed."""
    if not isinstance(raw, dict):
        raise ValueError("settings must be an object")
    new = copy.deepcopy(base)
    for key in base:
        if key in raw and key != "wireless":
            new[key] = copy.deepcopy(raw[key])
    for key in ("title", "password"):
        if not isinstance(new[key], str):
            raise ValueError(f"{key} must be text")
    if not new["password"]:
        raise ValueError("the password is empty")
    for key in ("dhcp", "https"):
        if not isinstance(new[key], bool):
            raise ValueError(f"{key} must be true or false")
    for key in ("http_port", "https_port"):
        if not isinstance(new[key], int) or not 0 < new[key] < 65536:
            raise ValueError(f"{key} must be a port number")
    if new["https"] and new["https_port"] == new["http_port"]:
        raise ValueError("http_port and https_port are the same")
    new["ip"] = check_ip(new["ip"], "ip")
    prefix_of(check_ip(new["mask"], "mask", unicast=False))
    for key in ("gateway", "dns1", "dns2"):
        new[key] = check_ip(new[key] or "0.0.0.0", key, unicast=False)
    shown = new["appearances"]
    if not isinstance(shown, list) or len(shown) > 9:
        raise ValueError("appearances must be a list of at most nine")
    shown = [dict({"enabled": "no", "name": f"profile{n + 1}"}, **(a if isinstance(a, dict) else {}))
             for n, a in enumerate(shown + [{}] * (9 - len(shown)))]
    if any(a["enabled"] not in ("yes", "no") or not isinstance(a["name"], str) for a in shown):
        raise ValueError("an appearance needs enabled yes|no and a name")
    new["appearances"] = shown
    wireless = raw.get("wireless", {})
    if not isinstance(wireless, dict) or not all(
            isinstance(k, str) and isinstance(v, str) for k, v in wireless.items()):
        raise ValueError("wireless settings must map names to text")
    if base["wireless"]:
        new["wireless"] = dict(base["wireless"], **wireless)
    return new


def put_text(packet, offset, size, text, nul=True):
    """ASCII text into a fixed field; with nul, the last byte stays 0."""
    data = text.encode("ascii", "replace")[:size - 1 if nul else size]
    packet[offset:offset + len(data)] = data


def ip_u32(text):
    return int(ipaddress.IPv4Address(text or "0.0.0.0"))


# ---- one camera ---------------------------------------------------------------------------------

class Camera:
    def __init__(self, conf):
        self.id = str(conf["id"])
        self.kind = conf.get("kind", "vendor")
        if self.kind not in ("vendor", "onvif"):
            raise ValueError(f"{self.id}: kind must be vendor or onvif")
        self.device = conf["device"]
        self.mac = mac_text(conf["mac"])
        self.model = conf.get("model", "IP Camera")
        self.firmware = conf.get("firmware", "V1.0.0")
        self.dips = conf.get("dips", "")
        self.bonjour_ip = conf.get("bonjour_ip", "")
        if self.bonjour_ip:
            check_ip(self.bonjour_ip, "bonjour_ip")
        self.onvif = self.kind == "onvif" or bool(conf.get("onvif", False))
        self.onvif_port = int(conf.get("onvif_port", 80))
        radio = conf.get("wireless") if self.kind == "vendor" else None
        self.wlan_mac = mac_text(radio["mac"]) if radio else None
        self.access_points = [dict(AP_DEFAULTS, **ap) for ap in (radio or {}).get("access_points", [])]
        for ap in self.access_points:
            ap["mac"] = mac_text(ap["mac"])
        base = dict(SETTING_DEFAULTS, title=self.id,
                    wireless=dict(WIRELESS_DEFAULTS) if radio else {})
        raw = dict(conf, wireless=(radio or {}).get("settings", {}))
        self.defaults = check_settings(raw, base)
        self.settings = copy.deepcopy(self.defaults)
        self.joined = self.find_ap(self.settings)

    # -- wireless --

    def find_ap(self, s):
        """The access point the settings join: same ESSID, same security mode, same key."""
        w = s["wireless"]
        mode = w.get("Network.Wireless.SecurityMode", "none")
        if mode == "wep":
            key = w.get("Network.Wireless.WEP.Key" + w.get("Network.Wireless.WEP.ActiveKey", "1"))
        elif mode == "wpa-psk":
            key = w.get("Network.Wireless.W0.Key")
        else:
            key = ""
        for ap in self.access_points:
            if (ap["ssid"] == w.get("Network.Wireless.ESSID") and ap["encryption"] == mode
                    and (mode == "none" or key == ap["key"])):
                return ap
        return None

    def wlan_address(self, s):
        """(ip, mask, gateway, dhcp) of the wireless interface: the I1 manual address when it is
        static, else a lease next to the wired address (last octet + 100)."""
        w = s["wireless"]
        if w.get("Network.Interface.I1.Link.BootProto") == "none":
            try:
                ip = check_ip(w.get("Network.Interface.I1.Manual.IPAddress", ""), "I1 address")
                mask = w.get("Network.Interface.I1.Manual.SubnetMask", "")
                prefix_of(mask)
                return ip, mask, w.get("Network.Interface.I1.Manual.DefaultRouter") or "0.0.0.0", False
            except ValueError:
                pass
        a, b, c, d = ipaddress.IPv4Address(s["ip"]).packed
        return f"{a}.{b}.{c}.{(d + 99) % 254 + 1}", s["mask"], s["gateway"], True

    # -- addresses --

    def addresses(self, s=None):
        """{(ip/prefix, device)} this camera holds with settings s (its own by default)."""
        s = s or self.settings
        held = {(f"{s['ip']}/{prefix_of(s['mask'])}", self.device)}
        if self.bonjour_ip:
            held.add((f"{self.bonjour_ip}/16", self.device))
        if self.find_ap(s):
            ip, mask = self.wlan_address(s)[:2]
            held.add((f"{ip}/{prefix_of(mask)}", self.device))
        return held

    def local_ips(self):
        """Addresses its web server answers on."""
        ips = {self.settings["ip"], self.bonjour_ip}
        if self.joined:
            ips.add(self.wlan_address(self.settings)[0])
        return ips - {""}

    # -- parameters --

    def params(self):
        """Every parameter param.cgi can list, in listing order."""
        s = self.settings
        view = {
            "Network.Bonjour.Enabled": "yes" if self.bonjour_ip else "no",
            "Network.Interface.I0.Active.MACAddress": self.mac,
            "Network.Interface.I0.Active.IPAddress": s["ip"],
            "Network.Interface.I0.Link.BootProto": "dhcp" if s["dhcp"] else "none",
            "Network.Interface.I0.Manual.IPAddress": s["ip"],
            "Network.Interface.I0.Manual.SubnetMask": s["mask"],
            "Network.Interface.I0.Manual.DefaultRouter": s["gateway"],
            "Network.Resolver.NameServer1": s["dns1"],
            "Network.Resolver.NameServer2": s["dns2"],
        }
        if self.wlan_mac:
            view["Network.Interface.I1.Active.MACAddress"] = self.wlan_mac
            view.update(s["wireless"])
            view["Network.Wireless.Active"] = "yes" if self.joined else "no"
            if self.joined:
                view["Network.Wireless.BSSID"] = self.joined["mac"]
        for n, shown in enumerate(s["appearances"], 1):
            view[f"Image.I0.Appearance{n}.Enabled"] = shown["enabled"]
            view[f"Image.I0.Appearance{n}.Name"] = shown["name"]
        return view

    def updated(self, pairs):
        """Settings after a config.cgi update with pairs {key: value}; ValueError if refused."""
        new = copy.deepcopy(self.settings)
        for key, value in pairs.items():
            shown = APPEARANCE_KEY.fullmatch(key)
            if key == "Network.Interface.I0.Link.BootProto":
                if value not in ("dhcp", "none"):
                    raise ValueError(f"BootProto must be dhcp or none, not {value!r}")
                new["dhcp"] = value == "dhcp"
            elif key in LAN_KEYS:
                new[LAN_KEYS[key]] = value
            elif shown:
                new["appearances"][int(shown[1]) - 1][shown[2].lower()] = value
            elif key.startswith(WIRELESS_PREFIXES) and self.wlan_mac:
                new["wireless"][key] = value
            else:
                raise ValueError(f"cannot set {key}")
        return check_settings(new, self.settings)

    # -- discovery replies --

    def browse_replies(self):
        """[(source ip, 1031-byte BrowsePacket)]: the wired one, and the wireless one if joined."""
        replies = [(self.settings["ip"], self.browse_packet(False))]
        if self.joined:
            replies.append((self.wlan_address(self.settings)[0], self.browse_packet(True)))
        return replies

    def browse_packet(self, wlan):
        s, w = self.settings, self.settings["wireless"]
        if wlan:
            mac, result = self.wlan_mac, 2
            ip, mask, gateway, dhcp = self.wlan_address(s)
        else:
            mac, result = self.mac, 1
            ip, mask, gateway, dhcp = s["ip"], s["mask"], s["gateway"], s["dhcp"]
        channel = w.get("Network.Wireless.Channel", "")
        active_key = w.get("Network.Wireless.WEP.ActiveKey", "")
        p = bytearray(PACKET_SIZE)
        # BrowseHeader (0): tag, version, length, product id, command, result, data type, length
        p[0:6] = b"AvCm01"
        struct.pack_into("<h4xhhhh", p, 6, PACKET_SIZE, 0, result, 0, PACKET_SIZE - 20)
        # BrowseBasicPayload (20): version, MAC, device name, description (model), IP_Stat
        # (0 = DHCP), IP, web port, mask, gateway; addresses as a<<24|b<<16|c<<8|d little-endian
        p[20:22] = b"01"
        p[22:28] = bytes.fromhex(mac.replace(":", ""))
        put_text(p, 28, 16, s["title"])
        put_text(p, 44, 32, self.model)
        p[76] = 0 if dhcp else 1
        struct.pack_into("<IHII", p, 77, ip_u32(ip), s["http_port"], ip_u32(mask), ip_u32(gateway))
        # ExtInformation (91): admin name (its password is not broadcast), wireless block,
        # DNS, Bonjour address, device title, DIPS id, HTTPS, firmware (NUL-ended when shorter)
        put_text(p, 91, 36, "admin")
        p[143] = 1 if self.wlan_mac else 0
        if self.wlan_mac:
            p[144] = 1 if w.get("Network.Wireless.Mode") == "ad-hoc" else 0
            p[145] = 1 if w.get("Network.Wireless.WEP.Authentication") == "shared" else 0
            put_text(p, 146, 33, w.get("Network.Wireless.ESSID", ""))
            p[181] = int(channel) if channel.isdigit() and int(channel) < 256 else 0
            mode = w.get("Network.Wireless.SecurityMode")
            struct.pack_into("<h", p, 182, {"wep": 1, "wpa-psk": 2}.get(mode, 0))
            p[184] = int(active_key) if active_key in ("1", "2", "3", "4") else 0
        struct.pack_into("<III", p, 293, ip_u32(s["dns1"]), ip_u32(s["dns2"]), ip_u32(self.bonjour_ip))
        put_text(p, 338, 32, s["title"])
        p[370] = 1 if self.dips else 0
        put_text(p, 371, 10, self.dips, nul=False)
        put_text(p, 381, 4, "yes" if s["https"] else "no")
        put_text(p, 385, 4, "yes" if s["https"] else "no")
        put_text(p, 389, 8, "https" if s["https"] else "http")
        struct.pack_into("<H", p, 397, s["https_port"])
        put_text(p, 399, 32, self.firmware, nul=False)
        return bytes(p)

    def probe_match(self, relates_to):
        """One WS-Discovery ProbeMatch: name scope last in the scope list, the MAC as the last 12
        characters of the endpoint address, and the device service address."""
        s = self.settings
        host = s["ip"] if self.onvif_port == 80 else f"{s['ip']}:{self.onvif_port}"
        scopes = " ".join([
            "onvif://www.onvif.org/type/video_encoder",
            "onvif://www.onvif.org/hardware/" + quote(self.model, safe=""),
            "onvif://www.onvif.org/location/",
            "onvif://www.onvif.org/name/" + quote(s["title"], safe=""),
        ])
        return (
            '<?xml version="1.0" encoding="UTF-8"?>'
            '<s:Envelope xmlns:s="http://www.w3.org/2003/05/soap-envelope"'
            ' xmlns:a="http://schemas.xmlsoap.org/ws/2004/08/addressing"'
            ' xmlns:d="http://schemas.xmlsoap.org/ws/2005/04/discovery"'
            ' xmlns:dn="http://www.onvif.org/ver10/network/wsdl">'
            "<s:Header>"
            f"<a:MessageID>uuid:{uuid.uuid4()}</a:MessageID>"
            f"<a:RelatesTo>{escape(relates_to)}</a:RelatesTo>"
            "<a:To>http://schemas.xmlsoap.org/ws/2004/08/addressing/role/anonymous</a:To>"
            "<a:Action>http://schemas.xmlsoap.org/ws/2005/04/discovery/ProbeMatches</a:Action>"
            "</s:Header>"
            "<s:Body><d:ProbeMatches><d:ProbeMatch>"
            "<a:EndpointReference><a:Address>urn:uuid:5e005300-0000-1000-8000-"
            f"{self.mac.replace(':', '')}</a:Address></a:EndpointReference>"
            "<d:Types>dn:NetworkVideoTransmitter</d:Types>"
            f"<d:Scopes>{scopes}</d:Scopes>"
            f"<d:XAddrs>http://{host}/onvif/device_service</d:XAddrs>"
            "<d:MetadataVersion>1</d:MetadataVersion>"
            "</d:ProbeMatch></d:ProbeMatches></s:Body></s:Envelope>"
        ).encode("ascii", "replace")


# ---- the cameras' side of the network -----------------------------------------------------------

class Site:
    """All cameras, the addresses added for them and the web listeners."""

    def __init__(self, cameras, tls):
        self.cameras = cameras
        self.tls = tls
        self.added = set()          # (ip/prefix, device) this process added
        self.listeners = {}         # (port, tls?) -> Listener
        self.stopping = False

    def vendors(self):
        return [c for c in self.cameras if c.kind == "vendor"]

    def sync(self):
        """Make the devices hold exactly the cameras' addresses (call with LOCK held)."""
        wanted = set()
        if not self.stopping:
            for cam in self.cameras:
                wanted |= cam.addresses()
        for addr, dev in sorted(self.added - wanted):
            # Deleting a primary address also drops its secondaries: delete only what is there.
            if (addr, dev) in present_addresses():
                ip_addr("del", addr, dev)
            self.added.discard((addr, dev))
        for addr, dev in sorted(wanted - present_addresses()):
            if ip_addr("add", addr, dev):
                self.added.add((addr, dev))
        if not self.stopping:
            self.listen()

    def listen(self, strict=False):
        """Open a web listener for every port a camera serves; strict (at start): a port that
        cannot be opened, e.g. held by another copy of this stand-in, ends the program."""
        for cam in self.vendors():
            s = cam.settings
            for key in [(s["http_port"], False)] + ([(s["https_port"], True)] if s["https"] else []):
                if key not in self.listeners:
                    try:
                        server = Listener(self, *key)
                    except OSError as error:
                        if strict:
                            raise SystemExit(f"cannot listen on TCP port {key[0]}: {error}") from None
                        log(f"cannot listen on TCP port {key[0]}: {error}")
                        continue
                    self.listeners[key] = server
                    threading.Thread(target=server.serve_forever, args=(0.2,), daemon=True).start()

    def commit(self, cam, new):
        """Give cam the settings new, join wireless from them and move its addresses."""
        with LOCK:
            if self.stopping:
                return
            cam.settings = new
            cam.joined = cam.find_ap(new)
            self.sync()

    def camera_at(self, ip, port, tls):
        with LOCK:
            for cam in self.vendors():
                s = cam.settings
                if ip in cam.local_ips() and (
                        (tls and s["https"] and s["https_port"] == port)
                        or (not tls and s["http_port"] == port)):
                    return cam
        return None

    def close(self):
        with LOCK:
            self.stopping = True
            self.sync()
        for server in self.listeners.values():
            server.shutdown()
            server.server_close()


def ip_addr(op, addr, dev):
    done = subprocess.run(["ip", "addr", op, addr, "dev", dev], capture_output=True, text=True)
    if done.returncode:
        log(f"ip addr {op} {addr} dev {dev}: {done.stderr.strip()}")
        return False
    log(f"ip addr {op} {addr} dev {dev}")
    return True


def present_addresses():
    done = subprocess.run(["ip", "-j", "-4", "addr", "show"], capture_output=True, text=True,
                          check=True)
    return {(f"{a['local']}/{a['prefixlen']}", link["ifname"])
            for link in json.loads(done.stdout or "[]") for a in link.get("addr_info", [])}


# ---- discovery ----------------------------------------------------------------------------------

PROBE = re.compile(rb"<(?:\w+:)?Probe[\s>/]")
MESSAGE_ID = re.compile(rb"<(?:\w+:)?MessageID[^>]*>([^<]+)<")


def udp_socket(device, port):
    """Bound to 0.0.0.0:port but only for what arrives on device."""
    sock = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
    sock.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    sock.setsockopt(socket.SOL_SOCKET, socket.SO_BINDTODEVICE, device.encode())
    sock.bind(("0.0.0.0", port))
    return sock


def send_from(device, source, target, data):
    """Unicast data to target from the camera's own address, out of its own device."""
    try:
        with socket.socket(socket.AF_INET, socket.SOCK_DGRAM) as sock:
            sock.setsockopt(socket.SOL_SOCKET, socket.SO_BINDTODEVICE, device.encode())
            sock.bind((source, 0))
            sock.sendto(data, target)
        return True
    except OSError as error:
        log(f"cannot answer {target[0]} from {source}: {error}")
        return False


def answer_discovery(site, device, port, data, sender):
    replies = []
    with LOCK:
        here = [c for c in site.cameras if c.device == device]
        if port == VENDOR_PORT and data[:8] == VENDOR_REQUEST:
            for cam in here:
                if cam.kind == "vendor":
                    replies += [(cam, ip, packet) for ip, packet in cam.browse_replies()]
        elif port == ONVIF_PORT and PROBE.search(data):
            found = MESSAGE_ID.search(data)
            relates = found[1].decode("ascii", "replace").strip() if found else ""
            replies = [(cam, cam.settings["ip"], cam.probe_match(relates))
                       for cam in here if cam.onvif]
        else:
            return
    sent = [f"{cam.id}@{ip}" for cam, ip, packet in replies if send_from(device, ip, sender, packet)]
    log(f"UDP {port} from {sender[0]}:{sender[1]} on {device}: {' '.join(sent) or 'no answer'}")


# ---- web ----------------------------------------------------------------------------------------

ROUTES = {
    "/config.cgi": "cgi_params",
    "/param.cgi": "cgi_params",
    "/cgi-bin/admin/config.cgi": "cgi_params",
    "/usrgrp.cgi": "cgi_usrgrp",
    "/cgi-bin/test.cgi": "cgi_test",
    "/backup.cgi": "cgi_backup",
    "/restore.cgi": "cgi_restore",
    "/factorydefault.cgi": "cgi_factorydefault",
    "/firmwareupgrade.cgi": "cgi_firmwareupgrade",
}


def parse_query(query):
    """{key: value} with %xx decoded ('+' stays '+': the program does not encode passwords)."""
    pairs = {}
    for item in query.split("&"):
        if item:
            key, _, value = item.partition("=")
            pairs[unquote(key)] = unquote(value)
    return pairs


def form_file(body, boundary, name):
    """Content of the multipart part called name, or None."""
    for part in body.split(b"--" + boundary.encode())[1:]:
        if part.startswith(b"--"):
            break
        head, found, content = part.partition(b"\r\n\r\n")
        if found and f'name="{name}"'.encode() in head:
            return content[:-2] if content.endswith(b"\r\n") else content
    return None


def firmware_version(data):
    """The file's first line when it looks like a version (V1.2.3), else one made from its CRC."""
    first = data.split(b"\n", 1)[0].strip()
    if len(first) < 32 and re.fullmatch(rb"[A-Za-z]{0,3}\d+(\.\d+){1,3}[A-Za-z0-9._-]*", first):
        return first.decode("ascii")
    return f"FW-{zlib.crc32(data):08X}"


class Listener(ThreadingHTTPServer):
    daemon_threads = True

    def __init__(self, site, port, tls):
        self.site = site
        self.tls = tls
        super().__init__(("0.0.0.0", port), Handler)

    def server_bind(self):
        # HTTPServer.server_bind would look up the host name, which may hang without DNS.
        TCPServer.server_bind(self)
        self.server_name, self.server_port = "camera", self.server_address[1]

    def get_request(self):
        sock, peer = super().get_request()
        if self.tls:
            # The handshake runs in the request's thread (Handler.handle).
            sock = self.site.tls.wrap_socket(sock, server_side=True, do_handshake_on_connect=False)
        return sock, peer

    def handle_error(self, request, client_address):
        log(f"connection from {client_address[0]}: {sys.exc_info()[1]!r}")


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"
    server_version = "IPCamera/1.0"
    timeout = 120       # idle keep-alive; longer than Mono's 100 s pool idle time
    camera = None

    def handle(self):
        ip, port = self.request.getsockname()[:2]
        self.camera = self.server.site.camera_at(ip, port, self.server.tls)
        if self.camera is None:
            return          # no camera serves this address and port: drop the connection
        if self.server.tls:
            self.request.do_handshake()
        super().handle()

    def do_GET(self):
        path, _, query = self.path.partition("?")
        self.query = parse_query(query)
        route = ROUTES.get(path)
        length = int(self.headers.get("Content-Length") or 0)
        self.body = self.rfile.read(min(length, MAX_BODY)) if length > 0 else b""
        if route is None:
            return self.reply(404, "# Error: no such CGI\n")
        if not self.authorized():
            return self.challenge()
        if route in ("cgi_restore", "cgi_firmwareupgrade") and self.command != "POST":
            return self.reply(400, "# Error: POST the file\n")
        getattr(self, route)()

    do_POST = do_GET

    # -- helpers --

    def authorized(self):
        header = self.headers.get("Authorization", "")
        if not header.startswith("Basic "):
            return False
        try:
            user, _, password = base64.b64decode(header[6:]).decode("latin-1").partition(":")
        except ValueError:
            return False
        with LOCK:
            return user == "admin" and password == self.camera.settings["password"]

    def challenge(self, close=False):
        self.reply(401, "<html><body>401 Unauthorized</body></html>", "text/html",
                   {"WWW-Authenticate": f'Basic realm="{self.camera.model}"'}, close)

    def reply(self, code, body, ctype="text/plain", headers=None, close=False):
        data = body.encode() if isinstance(body, str) else body
        self.send_response(code)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(data)))
        for name, value in (headers or {}).items():
            self.send_header(name, value)
        if close:
            self.send_header("Connection", "close")
        self.end_headers()
        self.wfile.write(data)

    def answer_change(self, new):
        """Answer OK, then apply new: at once, or a moment later when the camera's addresses
        move (so the answer leaves from the old address first)."""
        cam, site = self.camera, self.server.site
        with LOCK:
            moves = cam.addresses(new) != cam.addresses()
        self.reply(200, "OK\n", close=moves)
        if moves:
            timer = threading.Timer(APPLY_DELAY, site.commit, (cam, new))
            timer.daemon = True
            timer.start()
        else:
            site.commit(cam, new)

    def boundary(self):
        found = re.search(r'boundary="?([^";]+)"?', self.headers.get("Content-Type", ""))
        return found[1] if found else None

    def log_request(self, code="-", size="-"):
        cam = self.camera.id if self.camera else "-"
        log(f"HTTP {self.client_address[0]} {self.command} {self.path} {cam} {code}")

    def log_message(self, fmt, *args):
        log(f"HTTP {self.client_address[0]}: {fmt % args}")

    # -- CGIs --

    def cgi_params(self):
        """action=list&group=A,B (every parameter starting with A or B) or action=update&K=V..."""
        action = self.query.get("action")
        cam = self.camera
        if action == "list":
            with LOCK:
                view = cam.params()
            groups = [g for g in self.query.get("group", "").split(",") if g] or [""]
            lines = {}
            for group in groups:
                lines.update((k, f"{k}={v}") for k, v in view.items() if k.startswith(group))
            return self.reply(200, "\n".join(lines.values()))
        if action == "update":
            pairs = {k: v for k, v in self.query.items() if k != "action"}
            try:
                with LOCK:
                    new = cam.updated(pairs)
            except ValueError as error:
                return self.reply(400, f"# Error: {error}\n")
            return self.answer_change(new)
        self.reply(400, "# Error: action must be list or update\n")

    def cgi_usrgrp(self):
        q = self.query
        if q.get("action") != "update" or q.get("user") != "admin" or not q.get("pwd"):
            return self.reply(400, "# Error: only action=update&user=admin&pwd=... is known\n")
        with LOCK:
            new = dict(copy.deepcopy(self.camera.settings), password=q["pwd"])
        self.answer_change(new)

    def cgi_test(self):
        cam = self.camera
        if self.query.get("action") != "get_ap_info":
            return self.reply(400, "# Error: action must be get_ap_info\n")
        if not cam.wlan_mac:
            return self.reply(404, "# Error: no wireless interface\n")
        self.reply(200, "".join(
            f"MAC:{ap['mac']}\r\nSSID:{ap['ssid']}\r\nMODE:{ap['mode']}\r\n"
            f"CHANNEL:{ap['channel']}\r\nENCRYPTION:{ap['encryption']}\r\n"
            f"SIGNAL:{ap['signal']}\r\nWPAMETHOD:{ap['wpamethod']}\r\n"
            f"CIPHERMODE:{ap['ciphermode']}\r\n" for ap in cam.access_points))

    def cgi_backup(self):
        cam = self.camera
        with LOCK:
            saved = {"backup": "IP camera settings", "mac": cam.mac, "model": cam.model,
                     "firmware": cam.firmware, "settings": cam.settings}
            body = json.dumps(saved, indent=2) + "\n"
        self.reply(200, body, "application/octet-stream",
                   {"Content-Disposition": 'attachment; filename="backup.bin"'})

    def cgi_restore(self):
        """Multipart POST with the part backup.bin holding a backup.cgi file."""
        cam = self.camera
        part = form_file(self.body, self.boundary() or "-", "backup.bin")
        try:
            saved = json.loads(part.decode("utf-8"))
            with LOCK:
                new = check_settings(saved["settings"], cam.settings)
        except (AttributeError, UnicodeDecodeError, TypeError, KeyError, ValueError) as error:
            return self.reply(400, f"# Error: not a backup file ({error!r})\n")
        self.answer_change(new)

    def cgi_factorydefault(self):
        self.answer_change(copy.deepcopy(self.camera.defaults))

    def cgi_firmwareupgrade(self):
        """Multipart POST (field firmware.pck), sent over a raw socket: answer with an html page
        and close."""
        self.close_connection = True
        firmware = form_file(self.body, self.boundary() or "-", "firmware.pck")
        if not firmware:
            self.reply(400, "<html><body>No firmware.pck in the upload</body></html>",
                       "text/html", close=True)
        else:
            version = firmware_version(firmware)
            with LOCK:
                self.camera.firmware = version
            self.reply(200, f"<html><body>Firmware upgraded to {version}</body></html>",
                       "text/html", close=True)
        if self.server.tls:
            try:
                self.connection.settimeout(2)
                self.connection.unwrap()        # close_notify before the TCP close
            except (OSError, ValueError):
                pass


# ---- start --------------------------------------------------------------------------------------

def load_cameras(path):
    with open(path, encoding="utf-8") as file:
        conf = json.load(file)
    cameras = []
    for entry in conf["cameras"]:
        try:
            cameras.append(Camera(entry))
        except (KeyError, TypeError, ValueError) as error:
            raise SystemExit(f"{path}: camera {entry.get('id', '?')}: {error!r}") from None
    for attr in ("id", "mac"):
        values = [getattr(c, attr) for c in cameras]
        if len(set(values)) != len(values):
            raise SystemExit(f"{path}: two cameras have the same {attr}")
    return cameras


def tls_context(folder):
    cert, key = os.path.join(folder, "camera-cert.pem"), os.path.join(folder, "camera-key.pem")
    subprocess.run(["openssl", "req", "-x509", "-newkey", "rsa:2048", "-nodes", "-days", "365",
                    "-subj", "/CN=ip-camera", "-keyout", key, "-out", cert],
                   check=True, capture_output=True)
    context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    context.load_cert_chain(cert, key)
    return context


def stop(signum, frame):
    raise SystemExit(0)


def main():
    parser = argparse.ArgumentParser(description="Stand-in for the IP cameras.")
    parser.add_argument("--config", required=True, help="cameras.json")
    parser.add_argument("--state-dir", help="folder for the certificate (default: a temp dir)")
    args = parser.parse_args()
    cameras = load_cameras(args.config)

    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)
    folder = args.state_dir or tempfile.mkdtemp(prefix="ip-cameras-")
    os.makedirs(folder, exist_ok=True)
    site, sockets = None, {}
    try:
        site = Site(cameras, tls_context(folder))
        with LOCK:
            site.listen(strict=True)
            site.sync()
        for device in sorted({c.device for c in cameras}):
            for port in (VENDOR_PORT, ONVIF_PORT):
                try:
                    sockets[udp_socket(device, port)] = (device, port)
                except OSError as error:
                    raise SystemExit(f"cannot listen on {device} port {port}: {error}") from None
        print("ready", flush=True)
        while True:
            readable = select.select(list(sockets), [], [], 1.0)[0]
            for sock in readable:
                data, sender = sock.recvfrom(65535)
                answer_discovery(site, *sockets[sock], data, sender)
    finally:
        signal.signal(signal.SIGTERM, signal.SIG_IGN)
        signal.signal(signal.SIGINT, signal.SIG_IGN)
        for sock in sockets:
            sock.close()
        if site:
            site.close()
        if not args.state_dir:
            shutil.rmtree(folder, ignore_errors=True)


if __name__ == "__main__":
    main()
